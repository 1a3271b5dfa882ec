using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using System.Text;
using System.Linq;
using System.Windows;
using Welrelia.Core.Common.Application.Persistance.Interfaces;

namespace Welrelia.Core.Common.Application.Persistance
{
    [DataContract]
    public class PersistanceManager
    {
        private static PersistanceManager mPersistanceManager;

        [DataMember]
        private List<IPersistable> PersistationList { get; set; }

        private NetDataContractSerializer mSerializer = new NetDataContractSerializer();

        private PersistanceManager()
        {
            PersistationList = new List<IPersistable>();
        }

        public static PersistanceManager Instance
        {
            get
            {
                if (mPersistanceManager == null)
                {
                    mPersistanceManager = new PersistanceManager();
                }
                return mPersistanceManager;
            }
        }

        public void Save(String fileName)
        {
            ApplicationInfo.Instance.PreparePersistation(FileAccess.Write);

            using (XmlTextWriter tw = new XmlTextWriter(fileName, Encoding.ASCII))
            {
                tw.Formatting = Formatting.Indented;

                //call all objects to prepare the serialization
                foreach (IPersistable p in PersistationList)
                {
                    p.BeforeSerialization();
                }

                mSerializer.WriteObject(tw, this);
            }

            ApplicationInfo.Instance.EndPersistation(FileAccess.Write);
        }

        public void Load(String fileName)
        {
            ApplicationInfo.Instance.PreparePersistation(FileAccess.Read);
            ApplicationInfo.Instance.UsingLoadedRacksAndTubes = true;

            using (FileStream fs = File.OpenRead(fileName))
            {
                PersistanceManager pMgr = (PersistanceManager)mSerializer.Deserialize(fs);

                //tell all objects, we are finished deserializing
                foreach (IPersistable p in pMgr.PersistationList)
                {
                    p.AfterDeserialization();
                }
            }

            ApplicationInfo.Instance.EndPersistation(FileAccess.Read);
        }

        public void AddIPersistable(IPersistable p)
        {
            if (PersistationList.Any(i => i.GetType() == p.GetType()))
            {
                return;
            }

            PersistationList.Add(p);
        }

    }
}
