namespace Butler.Core.Util
{
    /// <summary>
    /// Gives a locked section: using (protector.Protect) {...}
    /// </summary>
    public class Protector
    {
        private object mMonitor = new object();

        public Protect Protect
        {
            get { return new Protect(mMonitor); }
        }
    }
}
