/*
 * Builds one process-wide XmlSchemaSet from every embedded .xsd resource and installs it as the
 * schema set of the LinqToXsd type manager. The static constructor runs once, before Instance or
 * SchemaSet is first read, so schemas are loaded before any caller sees them.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;
using Butler.Channels.Xml;

namespace Butler.Channels.LinqToXSD
{
    internal class SchemaSetManager
    {
        private SchemaSetManager()
        {
            
        }

        /// <summary>
        /// The singleton is created before the schemas load, but callers can only reach it after
        /// loading has finished.
        /// </summary>
        static SchemaSetManager()
        {
            singleton = new SchemaSetManager();
            schemaSet = new XmlSchemaSet();

            loadSchemas();
        }

        public XmlSchemaSet SchemaSet
        {
            get { return schemaSet; }
        }

        public static SchemaSetManager Instance
        {
            get { return singleton; }
        }

        static SchemaSetManager singleton;
        static XmlSchemaSet schemaSet;

        private static void loadSchemas()
        {
            Assembly assembly = Assembly.GetCallingAssembly();

            if (schemaSet == null)
            {
                schemaSet = new XmlSchemaSet();
            }

            foreach (string res in assembly.GetManifestResourceNames())
            {
                // The comparison ignores case, so a resource ending in ".XSD" is loaded too.
                if (string.Compare(Path.GetExtension(res), ".xsd", true) == 0)
                {
                    Stream xsdStream = assembly.GetManifestResourceStream(res);
                    // A null target namespace makes each schema use the namespace declared in its
                    // own file.
                    schemaSet.Add(null, new XmlTextReader(xsdStream));
                }
            }

            ((ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance).Schemas = schemaSet;
        }
    }
}
