// Replacement of the LinqToXsd runtime (Xml.Schema.Linq): the base of every generated class. A typed object
// wraps one XElement (linked by an annotation); attributes and child elements are read and written on it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Microsoft.Xml.Schema.Linq
{
	public class XTypedElement : IXMetaData
	{
		XElement xElement;

		public XTypedElement()
		{
		}

		public virtual XElement Untyped
		{
			get
			{
				if (xElement == null)
					Link(new XElement(((IXMetaData)this).SchemaName), this);
				return xElement;
			}
			set
			{
				Link(value, this);
			}
		}

		public virtual XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement(this);
		}

		public static explicit operator XTypedElement(XElement xe)
		{
			if (xe == null)
				return null;
			return xe.Annotation<XTypedElement>() ?? new XTypedElement { Untyped = xe };
		}

		/// <summary>Makes <paramref name="typed"/> the typed view of <paramref name="element"/>.</summary>
		internal static void Link(XElement element, XTypedElement typed)
		{
			// An element may carry views of several types (a root wrapper and its content); keep the others.
			List<XTypedElement> others = element.Annotations<XTypedElement>().Where(a => a.GetType() != typed.GetType()).ToList();
			element.RemoveAnnotations<XTypedElement>();
			foreach (XTypedElement other in others)
				element.AddAnnotation(other);
			element.AddAnnotation(typed);
			typed.xElement = element;
		}

		protected XAttribute Attribute(XName name)
		{
			return Untyped.Attribute(name);
		}

		protected void SetAttribute(XName name, object value, XmlSchemaDatatype datatype)
		{
			Untyped.SetAttributeValue(name, value == null ? null : XTypedServices.ToXsdString(value, datatype));
		}

		protected XElement GetElement(XName name)
		{
			return Untyped.Element(name);
		}

		protected void SetElement(XName name, XTypedElement value)
		{
			XElement old = GetElement(name);
			if (value == null)
			{
				if (old != null)
					old.Remove();
				return;
			}
			XElement element = XTypedServices.Adopt(value, name);
			if (old != null)
				old.ReplaceWith(element);
			else
				InsertInOrder(element);
		}

		protected void SetValue(object value, XmlSchemaDatatype datatype)
		{
			Untyped.Value = XTypedServices.ToXsdString(value, datatype);
		}

		protected IEnumerable<XElement> GetWildCards(WildCard wildCard)
		{
			return Untyped.Elements().Where(e => wildCard.Allows(e.Name.Namespace));
		}

		/// <summary>Adds a child at its place in the content model (appended when the model gives no order).</summary>
		internal void InsertInOrder(XElement child)
		{
			List<XName> order = new List<XName>();
			((IXMetaData)this).GetContentModel().CollectNames(order);
			int position = order.IndexOf(child.Name);
			if (position >= 0)
			{
				foreach (XElement sibling in Untyped.Elements())
				{
					int index = order.IndexOf(sibling.Name);
					if (index > position)
					{
						sibling.AddBeforeSelf(child);
						return;
					}
				}
			}
			Untyped.Add(child);
		}

		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get { return new Dictionary<XName, Type>(); }
		}

		XName IXMetaData.SchemaName
		{
			get { return xElement != null ? xElement.Name : XName.Get("anyType", XmlSchema.Namespace); }
		}

		SchemaOrigin IXMetaData.TypeOrigin
		{
			get { return SchemaOrigin.Fragment; }
		}

		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get { return null; }
		}

		XTypedElement IXMetaData.Content
		{
			get { return null; }
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}

		FSM IXMetaData.GetValidationStates()
		{
			return null;
		}
	}
}
