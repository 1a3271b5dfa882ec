/*
 * The base data the configurator offers: the KNX device templates, by key.
 */
using System.Collections;

namespace Butler.ProjectFile.BaseData
{
    public class ItemDatabase
    {
        private static readonly ItemDatabase mInstance = new ItemDatabase();

        private ItemDatabase()
        {
            this.KnxDeviceTemplates = Hashtable.Synchronized(new Hashtable());
        }

        public static ItemDatabase Instance
        {
            get { return mInstance; }
        }

        public Hashtable KnxDeviceTemplates { get; private set; }
    }
}
