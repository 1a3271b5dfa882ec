/*
 * Serializable holder for a scenario name, copied through Clone for copy and paste.
 */
using System;

namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    /// <summary>
    /// Clone object for copy/past process
    /// Offer a Clone() method, need an instance before call it
    /// </summary>
    [Serializable]
    public class ScenarioName : ICloneable
    {
        public ScenarioName()
        {
            Name = "";
        }

        public string Name { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow, but Name is an immutable string, so the copy is independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
