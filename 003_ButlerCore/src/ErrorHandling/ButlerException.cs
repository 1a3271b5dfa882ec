using System;

namespace Butler.Core.ErrorHandling
{
    /// <summary>
    /// Exception raised by the butler parts
    /// </summary>
    [Serializable]
    public class ButlerException : Exception
    {
        public ButlerException(string message)
            : base(message)
        {
        }

        public ButlerException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
