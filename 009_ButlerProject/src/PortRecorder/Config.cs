/*
 * Holds three recorder switches, Transport, DataBuffer and Process, all off until set.
 */
namespace Butler.Project.PortRecorder
{
    public class Config
    {
        #region Construction

        public Config()
            : base()
        {
            Transport = DataBuffer = Process = false;
        }

        #endregion

        public bool Transport { get; set; }

        public bool DataBuffer { get; set; }

        public bool Process { get; set; }
    }
}
