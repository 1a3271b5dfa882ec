namespace Welrelia.Core.Common
{
    /// <summary>
    /// A client of Mediator<see cref="Mediator{T}"/>lt;T<see cref="Mediator{T}"/>gt;: called back when the mediator broadcasts.
    /// </summary>
    public interface IMediator
    {
        void MediatorCallback(object sender);
    }
}
