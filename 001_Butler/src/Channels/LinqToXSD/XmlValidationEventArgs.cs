/*
 * Carries one XML validation message with its severity and, when it came from schema validation,
 * the schema exception. Listeners get the same shape of data whether the source was the schema
 * validator or other code.
 */
using System;
using System.Xml.Schema;

namespace Butler.Channels.LinqToXSD
{
	/// <summary>
	/// Summary description for XmlValidationEventArgs.
	/// </summary>
	public class XmlValidationEventArgs : EventArgs
	{
		XmlSeverityType severity;
		XmlSchemaException schemaException;
        private string message = String.Empty;
		public XmlValidationEventArgs(ValidationEventArgs schemaValidationArgs)
		{
			message = schemaValidationArgs.Message;
			severity = schemaValidationArgs.Severity;
			schemaException = schemaValidationArgs.Exception;
		}

        /// <summary>
        /// Severity keeps its default, XmlSeverityType.Error, and SchemaExeption stays null.
        /// </summary>
        public XmlValidationEventArgs(string message)
        {
            this.message = message;
        } 
		
        public XmlValidationEventArgs(string message, XmlSeverityType severity)
		{
			this.message = message;
			this.severity = severity;	
		}

        public string Message
        {
            get { return message; }
        }

		public XmlSeverityType Severity
		{
			get{ return severity; }	
		}
		public XmlSchemaException SchemaExeption
		{
			get{ return schemaException; }
		}
	}
}
