/*
 * Knows the registered types and finds the one a WSTypeInfo names: the subtype where the main type
 * has it, else the main type; null for a main type not registered.
 */
using System.Collections.Generic;

using Butler.WSContracts.TypeInfo;

namespace Butler.Project.TypeInfo
{
    public class TypeBroker
    {
        private static readonly TypeBroker mInstance = new TypeBroker();

        private Dictionary<int, MainWithAllSubtypes> mTypes = new Dictionary<int, MainWithAllSubtypes>();

        private TypeBroker()
        {
        }

        public static TypeBroker Instance
        {
            get { return mInstance; }
        }

        public void Add(MainWithAllSubtypes type)
        {
            lock (mTypes)
            {
                mTypes[type.Main.Id] = type;
            }
        }

        public AbstractType AbstractType(WSTypeInfo info)
        {
            MainWithAllSubtypes type;
            lock (mTypes)
            {
                if (!mTypes.TryGetValue(info.TypeId, out type))
                {
                    return null;
                }
            }

            Subtype sub;
            if (type.Subtypes.TryGetValue(info.SubtypeId, out sub))
            {
                return sub;
            }

            return type.Main;
        }
    }
}
