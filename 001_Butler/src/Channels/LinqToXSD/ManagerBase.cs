using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;

namespace Butler.Channels.LinqToXSD
{
    abstract public class ManagerBase<T,X> where T : ManagerBase<T,X>, new() where X : XTypedElement, new()
    {
        /// <summary>
        /// Additional verification applied after the document is loaded and validated.
        /// </summary>
        protected abstract void ApplyCustomizedVerification();

        /// <summary>
        /// Provides access to the root (of the document) XTypedElement instance.
        /// </summary>
        public X RootElement { get { return rootTypedElement; } }


        #region LoadMethods
        /// <summary>
        /// Load the document without a ValidationEventHandler.
        /// </summary>
        public static T Load(string uri)
        {
            return Load(uri, null);
        }

        /// <summary>
        /// Load the document without a ValidationEventHandler.
        /// </summary>
        public static T Load(XmlReader xmlReader)
        { 
            return Load(xmlReader, null);
        }

        /// <summary>
        /// Creates the manager by loading the document from the specified XML uri with the
        /// specified ValidationEventHanlder.
        /// </summary>
        public static T Load(string uri, XmlValidationEventHandler validationEventHandler)
        {
            if (singleton == null)
                singleton = new T();
            if (singleton != null)
                singleton.loadXml(uri, validationEventHandler);
            return singleton;
        }

        /// <summary>
        /// Creates the manager by loading the document from the specified XmlReader with the
        /// specified ValidationEventHandler.
        /// </summary>
        public static T Load(XmlReader xmlReader, XmlValidationEventHandler validationEventHandler)
        {
            if (singleton == null)
                singleton = new T();
            if (singleton != null)
                singleton.loadXml(xmlReader, validationEventHandler);
            return singleton;
        }
        #endregion
        #region LoadFilteredMethods
        /// <summary>
        /// Load the document filitered with the specific xmllang without a ValidationEventHandler.
        /// </summary>
        public static T LoadFiltered(string uri, string xmlLang)
        {
            using (var reader = XmlLangFilterTextReader.Create(uri, xmlLang))
                return Load(reader, (XmlValidationEventHandler)null);
        }

        /// <summary>
        /// Load the document filitered with the specific xmllangs of interest without a ValidationEventHandler.
        /// </summary>
        public static T LoadFiltered(string uri, string[] xmlLangsOfInterest)
        {
            using (var reader = XmlLangFilterTextReader.Create(uri, xmlLangsOfInterest))
                return Load(reader, (XmlValidationEventHandler)null);
        }

        /// <summary>
        /// Create the reader filitered with the specific xmllang to load the document
        /// with the specific ValidationEventHandler.
        /// </summary>
        public static T LoadFiltered(string uri, string xmlLang, XmlValidationEventHandler validationEventHandler)
        {
            using (var reader = XmlLangFilterTextReader.Create(uri, xmlLang))
                return Load(reader, validationEventHandler);
        }

        /// <summary>
        /// Create the reader filitered with the specific xmllangs of interest to load the document
        /// with the specific ValidationEventHandler.
        /// </summary>
        public static T LoadFiltered(string uri, string[] xmlLangsOfInterest, XmlValidationEventHandler validationEventHandler)
        {
            using (var reader = XmlLangFilterTextReader.Create(uri, xmlLangsOfInterest))
                return Load(reader, validationEventHandler);
        }
       #endregion

        #region LoadXmlAndValidate
        /// <summary>
        /// Load the document from the specific XmlReader with the specific ValidationEventHandler.
        /// </summary>
        void loadXml(XmlReader xmlReader, XmlValidationEventHandler validationEventHandler) 
        {
            this.validationEventHandler = validationEventHandler; // Cache the ValidationEventHandler
            XDocument doc = XDocument.Load(xmlReader);
            XElement rootXElement = doc.Root;
            rootTypedElement = XTypedServices.ToXTypedElement<X>(rootXElement);
            if( doc != null) {
                if (this.validationEventHandler != null) 
                    doc.Validate(SchemaSetManager.Instance.SchemaSet, schemaValidateHandler);
                else
                    doc.Validate(SchemaSetManager.Instance.SchemaSet, null);
            }
            ApplyCustomizedVerification();
        }

        /// <summary>
        /// Load the document from the uri with the specific ValidationEventHandler
        /// </summary>
        void loadXml(string uri, XmlValidationEventHandler validationEventHandler)
        {
            this.validationEventHandler = validationEventHandler;
            rootTypedElement = XTypedServices.Load<X>(uri);
            XDocument doc = null;
            doc = new XDocument(rootTypedElement.Untyped);
            if (doc != null) {
                if (this.validationEventHandler != null)
                    doc.Validate(SchemaSetManager.Instance.SchemaSet, schemaValidateHandler);
                else
                    doc.Validate(SchemaSetManager.Instance.SchemaSet, null);
            }
            ApplyCustomizedVerification();
        }
        #endregion

        void schemaValidateHandler(object sender, ValidationEventArgs args) {
            if (validationEventHandler != null) 
                validationEventHandler.Invoke(this, new XmlValidationEventArgs(args));
        }

        protected void raiseValidationEventOrThrow(string message)
        {
            raiseValidationEventOrThrow(message, XmlSeverityType.Error);
        }
        protected void raiseValidationEventOrThrow(string message, XmlSeverityType severity) {
            if (validationEventHandler == null)
                throw new LinqToXsdException(message);
            else 
                validationEventHandler.Invoke(this, new XmlValidationEventArgs(message, severity));
        }

        protected X rootTypedElement = null;
        static T singleton;
        XmlValidationEventHandler validationEventHandler;
    }
}
