/*
 * Saves and restores a set of registered IPersistable objects as one XML file through
 * NetDataContractSerializer, which records each object's type name next to its data. Objects
 * register once per concrete type through AddIPersistable. Save calls BeforeSerialization on each
 * object and then writes the whole manager, whose list is its only data member. Load reads a
 * manager back and calls AfterDeserialization on every object in the loaded list. Both steps sit
 * between ApplicationInfo's PreparePersistation and EndPersistation calls for the matching
 * FileAccess mode. Reading goes through a binder that only accepts types it can match to the
 * registered objects, so objects must be registered before Load is called.
 */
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
        /// <summary>
        /// Created on first access through Instance and shared from then on.
        /// </summary>
        private static PersistanceManager mPersistanceManager;

        [DataMember]
        private List<IPersistable> PersistationList { get; set; }

        private NetDataContractSerializer mSerializer = new NetDataContractSerializer();

        /// <summary>
        /// The binder keeps a reference to this manager, so each type check reads the list as it is
        /// at the moment of loading, not when the manager was built.
        /// </summary>
        private PersistanceManager()
        {
            PersistationList = new List<IPersistable>();
            mSerializer.Binder = new PersistedTypesBinder(this);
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

            // Opening the writer on a path creates the file or overwrites an existing one before
            // anything is written.
            using (XmlTextWriter tw = new XmlTextWriter(fileName, Encoding.ASCII))
            {
                tw.Formatting = Formatting.Indented;

                //call all objects to prepare the serialization
                foreach (IPersistable p in PersistationList)
                {
                    // Runs before WriteObject so each object can bring its serialized state up to
                    // date before it is captured.
                    p.BeforeSerialization();
                }

                // Writes the manager itself; the serializer stores each list element under its
                // runtime type, which is what the binder checks on reading.
                mSerializer.WriteObject(tw, this);
            }

            ApplicationInfo.Instance.EndPersistation(FileAccess.Write);
        }

        public void Load(String fileName)
        {
            ApplicationInfo.Instance.PreparePersistation(FileAccess.Read);
            // Set before the file is opened and not cleared by this method.
            ApplicationInfo.Instance.UsingLoadedRacksAndTubes = true;

            using (FileStream fs = File.OpenRead(fileName))
            {
                // The result is a separate manager object; the loaded objects are not copied into
                // this instance's list here.
                PersistanceManager pMgr = (PersistanceManager)mSerializer.Deserialize(fs);

                //tell all objects, we are finished deserializing
                foreach (IPersistable p in pMgr.PersistationList)
                {
                    // Called only after the whole graph has been read, so every object can see its
                    // fully restored neighbours.
                    p.AfterDeserialization();
                }
            }

            ApplicationInfo.Instance.EndPersistation(FileAccess.Read);
        }

        public void AddIPersistable(IPersistable p)
        {
            // Compares exact runtime types: a second object of the same class is silently ignored,
            // while an object of a subclass counts as a new type and is added.
            if (PersistationList.Any(i => i.GetType() == p.GetType()))
            {
                return;
            }

            PersistationList.Add(p);
        }

        /// <summary>
        /// Lets a loaded file create only the types a saved file of the registered objects holds:
        /// types of this manager's assembly and of the registered objects' assemblies, enums,
        /// primitives, strings, and lists, dictionaries and arrays of such types. Any other
        /// type named in the file is refused with a SerializationException.
        /// </summary>
        private class PersistedTypesBinder : SerializationBinder
        {
            private readonly PersistanceManager mManager;
            private static readonly Type[] mCollections = { typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), typeof(Nullable<>) };

            public PersistedTypesBinder(PersistanceManager manager)
            {
                mManager = manager;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // the serializer names mscorlib "0"
                Type type = Type.GetType(typeName + ", " + (assemblyName == "0" ? typeof(object).Assembly.FullName : assemblyName));
                // Type.GetType returns null for a name it cannot resolve instead of throwing, so
                // unknown types end up in the same SerializationException as refused ones.
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Type not allowed in a persistence file: " + typeName + ", " + assemblyName);
                return type;
            }

            private bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type, so string[][] reduces to string[] and
                // then to string, and is allowed.
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                // Every generic argument must pass first: List<Foo>, where Foo comes from an
                // unregistered assembly, is refused even though List<> is in the list below.
                if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed))
                    return false;
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid))
                    return true;
                // A generic type reaches this point only when all its arguments passed; for
                // example, Dictionary<string, int> is allowed here.
                if (type.IsGenericType && Array.IndexOf(mCollections, type.GetGenericTypeDefinition()) >= 0)
                    return true;
                // The assembly check uses the objects registered at bind time, so an object
                // registered after Load starts does not widen what that load accepts.
                return type.Assembly == typeof(PersistanceManager).Assembly
                    || mManager.PersistationList.Any(p => p.GetType().Assembly == type.Assembly);
            }
        }
    }
}
