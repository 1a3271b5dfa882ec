/*
 * Keeps every data buffer of the program; buffers add themselves when made and leave in Dispose.
 */
using System.Collections.Generic;

namespace Butler.Project.Data
{
    public class DataManager
    {
        private static readonly DataManager mInstance = new DataManager();

        private DataManager()
        {
            DataBuffers = new List<AbstractDataBuffer>();
        }

        public static DataManager Instance
        {
            get { return mInstance; }
        }

        public List<AbstractDataBuffer> DataBuffers { get; private set; }
    }
}
