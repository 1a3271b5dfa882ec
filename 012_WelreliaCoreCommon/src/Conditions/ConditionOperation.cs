namespace Welrelia.Core.Common.Conditions
{
    /// <summary>
    /// An operation on a condition object.
    /// </summary>
    public abstract class ConditionOperation
    {
        /// <summary>
        /// Executes the operation represented by this object.
        /// </summary>
        public abstract void Execute();
    }
}
