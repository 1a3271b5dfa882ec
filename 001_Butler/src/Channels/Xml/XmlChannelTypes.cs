/*
 * Defines schema simple types for the XML channel as classes that cannot be instantiated, each
 * exposing one static validator built with the LINQ to XSD library. Each validator restricts a
 * built-in XSD type by either a fixed list of allowed values or a pattern. A validator is created
 * when its class is first initialized and is then shared by all callers.
 */
namespace Butler.Channels.Xml
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Xml.XPath;
    
    
    /// <summary>
    /// Restricts NMTOKEN values to the five listed .NET type names, so a type name passes only if
    /// it equals one of them.
    /// </summary>
    public sealed class netType
    {
        
        /// <summary>
        /// Private so the class is used only through its static validator.
        /// </summary>
        private netType()
        {
        }
        
        /// <summary>
        /// Only the Enumeration flag is set, so the value list is the facet that applies.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Microsoft.Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken), new Microsoft.Xml.Schema.Linq.RestrictionFacets(Microsoft.Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                    "System.Boolean",
                    "System.Double",
                    "System.String",
                    "System.DateTime",
                    "System.Byte"}, 0, 0, null, null, 0, null, null, 0, null, 0, ((Microsoft.Xml.Schema.Linq.XmlSchemaWhiteSpace)(0))));
    }
    
    /// <summary>
    /// Restricts NMTOKEN values to the three listed language codes.
    /// </summary>
    public sealed class enumLanguage
    {
        
        private enumLanguage()
        {
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Microsoft.Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken), new Microsoft.Xml.Schema.Linq.RestrictionFacets(Microsoft.Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                    "de",
                    "en",
                    "fr"}, 0, 0, null, null, 0, null, null, 0, null, 0, ((Microsoft.Xml.Schema.Linq.XmlSchemaWhiteSpace)(0))));
    }
    
    /// <summary>
    /// Restricts plain strings by one pattern of three digit groups joined by slashes, instead of
    /// by a value list.
    /// </summary>
    public sealed class GroupAddressString
    {
        
        private GroupAddressString()
        {
        }
        
        /// <summary>
        /// Only the Pattern flag is set, so the value list is null and the string array holds the
        /// single pattern.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Microsoft.Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new Microsoft.Xml.Schema.Linq.RestrictionFacets(Microsoft.Xml.Schema.Linq.RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new string[] {
                    "^(([0-9]+){1,2}/([0-9]+){1,2}/([0-9]+){1,3})$"}, 0, ((Microsoft.Xml.Schema.Linq.XmlSchemaWhiteSpace)(0))));
    }
    
    /// <summary>
    /// Restricts values to six listed names, checked over the string type rather than NMTOKEN.
    /// </summary>
    public sealed class enumBuildingPart
    {
        
        private enumBuildingPart()
        {
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Microsoft.Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new Microsoft.Xml.Schema.Linq.RestrictionFacets(Microsoft.Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                    "Root",
                    "Building",
                    "Function",
                    "BuildingPart",
                    "Cabinet",
                    "Room"}, 0, 0, null, null, 0, null, null, 0, null, 0, ((Microsoft.Xml.Schema.Linq.XmlSchemaWhiteSpace)(0))));
    }
}
