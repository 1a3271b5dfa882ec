namespace Welrelia.Core.Common
{
    /// <summary>
    /// A command that can be executed; Execute tells whether it succeeded.
    /// </summary>
    public interface ICommand
    {
        bool Execute();
    }
}
