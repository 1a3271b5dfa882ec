namespace Butler.Core.Threading
{
    /// <summary>
    /// Mode of a thread created by the <see cref="ThreadManager"/>
    /// </summary>
    public enum ThreadType
    {
        /// <summary>not stopped by StopAll</summary>
        Root,
        /// <summary>suspended and resumed with the workers</summary>
        Worker
    }
}
