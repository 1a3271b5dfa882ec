// Replacement of the LinqToXsd runtime (Xml.Schema.Linq): typed wrapping of XElements, load/parse/save,
// value conversion by XSD datatype, list assignment and cloning. Own code, on System.Xml.Linq.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Microsoft.Xml.Schema.Linq
{
	public static class XTypedServices
	{
		/// <summary>Wraps an element as T, reusing the object already linked to it.</summary>
		public static T ToXTypedElement<T>(this XElement xe, ILinqToXsdTypeManager typeManager) where T : XTypedElement
		{
			if (xe == null)
				return null;
			T typed = xe.Annotations<XTypedElement>().OfType<T>().FirstOrDefault();
			if (typed != null)
				return typed;
			typed = (T)Activator.CreateInstance(typeof(T));
			typed.Untyped = xe;
			return typed;
		}

		/// <summary>Wraps a global element by its name; null when the type manager doesn't know it.</summary>
		public static XTypedElement ToXTypedElement(this XElement xe, ILinqToXsdTypeManager typeManager)
		{
			Type type;
			if (xe == null || !typeManager.GlobalElementDictionary.TryGetValue(xe.Name, out type))
				return null;
			XTypedElement typed = xe.Annotations<XTypedElement>().FirstOrDefault(a => a.GetType() == type);
			if (typed != null)
				return typed;
			Type contentType;
			if (typeManager.RootContentTypeMapping.TryGetValue(type, out contentType))
			{
				XTypedElement content = (XTypedElement)Activator.CreateInstance(contentType);
				content.Untyped = xe;
				return (XTypedElement)Activator.CreateInstance(type, content);
			}
			typed = (XTypedElement)Activator.CreateInstance(type);
			typed.Untyped = xe;
			return typed;
		}

		/// <summary>Wraps a document root as T; the element must carry T's name.</summary>
		public static T ToXTypedElement<T>(XElement xe) where T : XTypedElement, new()
		{
			T typed = new T();
			XName expected = ((IXMetaData)typed).SchemaName;
			if (xe.Name != expected)
				throw new LinqToXsdException(string.Format("Element {0} is not the expected root {1}", xe.Name, expected));
			T linked = xe.Annotations<XTypedElement>().OfType<T>().FirstOrDefault();
			if (linked != null)
				return linked;
			typed.Untyped = xe;
			return typed;
		}

		/// <summary>Wraps a root element whose content has its own type: builds T, then the wrapper W around it.</summary>
		public static W ToXTypedElement<W, T>(XElement xe, ILinqToXsdTypeManager typeManager) where W : XTypedElement where T : XTypedElement
		{
			W wrapper = xe.Annotations<XTypedElement>().OfType<W>().FirstOrDefault();
			if (wrapper != null)
				return wrapper;
			return (W)Activator.CreateInstance(typeof(W), ToXTypedElement<T>(xe, typeManager));
		}

		public static T Load<T>(string uri) where T : XTypedElement, new()
		{
			return ToXTypedElement<T>(XElement.Load(uri));
		}

		public static W Load<W, T>(string uri, ILinqToXsdTypeManager typeManager) where W : XTypedElement where T : XTypedElement
		{
			return ToXTypedElement<W, T>(XElement.Load(uri), typeManager);
		}

		public static T Parse<T>(string xml) where T : XTypedElement, new()
		{
			return ToXTypedElement<T>(XElement.Parse(xml));
		}

		public static W Parse<W, T>(string xml, ILinqToXsdTypeManager typeManager) where W : XTypedElement where T : XTypedElement
		{
			return ToXTypedElement<W, T>(XElement.Parse(xml), typeManager);
		}

		public static void Save(string xmlFile, XElement xe)
		{
			xe.Save(xmlFile);
		}

		public static void Save(TextWriter tw, XElement xe)
		{
			xe.Save(tw);
		}

		public static void Save(XmlWriter xmlWriter, XElement xe)
		{
			xe.Save(xmlWriter);
		}

		public static T ParseValue<T>(XAttribute attribute, XmlSchemaDatatype datatype)
		{
			return attribute == null ? default(T) : ParseValue<T>(attribute.Value, datatype);
		}

		public static T ParseValue<T>(XElement element, XmlSchemaDatatype datatype)
		{
			return element == null ? default(T) : ParseValue<T>(element.Value, datatype);
		}

		static T ParseValue<T>(string text, XmlSchemaDatatype datatype)
		{
			object value = datatype.ParseValue(text, null, null);
			return (T)datatype.ChangeType(value, typeof(T));
		}

		internal static string ToXsdString(object value, XmlSchemaDatatype datatype)
		{
			return (string)datatype.ChangeType(value, typeof(string));
		}

		/// <summary>Replaces the list's items with copies of the given ones.</summary>
		public static void SetList<T>(IList<T> list, IEnumerable<T> value) where T : XTypedElement
		{
			List<T> items = value.ToList();
			list.Clear();
			foreach (T item in items)
				list.Add(item);
		}

		public static T CloneXTypedElement<T>(this T source) where T : XTypedElement
		{
			T clone = (T)Activator.CreateInstance(source.GetType());
			clone.Untyped = new XElement(source.Untyped);
			return clone;
		}

		public static XTypedElement GetCloneIfRooted(XTypedElement typed)
		{
			return typed.Untyped.Parent != null ? typed.Clone() : typed;
		}

		/// <summary>Gives a root wrapper the content's element, renamed to the root's name.</summary>
		public static void SetName(XTypedElement root, XTypedElement content)
		{
			XElement element = content.Untyped;
			element.Name = ((IXMetaData)root).SchemaName;
			root.Untyped = element;
		}

		/// <summary>The element to place as child <paramref name="name"/>: a copy when the value sits in a tree already;
		/// a type fragment takes the child's name.</summary>
		internal static XElement Adopt(XTypedElement value, XName name)
		{
			if (value.Untyped.Parent != null || value.Untyped.Document != null)
				value = value.Clone();
			XElement element = value.Untyped;
			if (((IXMetaData)value).TypeOrigin == SchemaOrigin.Fragment)
				element.Name = name;
			return element;
		}
	}
}
