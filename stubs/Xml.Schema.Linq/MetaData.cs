// Replacement of the LinqToXsd runtime (Xml.Schema.Linq): the metadata interfaces, the content-model
// classes and the type-definition classes the generated data-binding code names. Own code, on System.Xml.Linq.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Microsoft.Xml.Schema.Linq
{
	public enum SchemaOrigin
	{
		None,
		Element,
		Fragment,
		// Names some generated files use for complex-type fragments.
		Local = Fragment,
		TargetSchema = Fragment,
		ImplicitlyGenerated = Fragment,
		Program = Fragment,
		Catalog = Fragment,
		ProvidedFile = Fragment
	}

	public interface IXMetaData
	{
		Dictionary<XName, Type> LocalElementsDictionary { get; }
		XName SchemaName { get; }
		SchemaOrigin TypeOrigin { get; }
		ILinqToXsdTypeManager TypeManager { get; }
		XTypedElement Content { get; }
		ContentModelEntity GetContentModel();
		FSM GetValidationStates();
	}

	public interface ILinqToXsdTypeManager
	{
		XmlSchemaSet Schemas { get; set; }
		Dictionary<XName, Type> GlobalTypeDictionary { get; }
		Dictionary<XName, Type> GlobalElementDictionary { get; }
		Dictionary<Type, Type> RootContentTypeMapping { get; }
	}

	public class LinqToXsdException : Exception
	{
		public LinqToXsdException(string message) : base(message)
		{
		}
	}

	/// <summary>The order of a type's child elements; an empty model appends.</summary>
	public abstract class ContentModelEntity
	{
		public static readonly ContentModelEntity Default = new SequenceContentModelEntity();

		internal abstract void CollectNames(List<XName> names);
	}

	public class SequenceContentModelEntity : ContentModelEntity
	{
		readonly ContentModelEntity[] items;

		public SequenceContentModelEntity(params ContentModelEntity[] items)
		{
			this.items = items ?? new ContentModelEntity[0];
		}

		internal override void CollectNames(List<XName> names)
		{
			foreach (ContentModelEntity item in items)
				item.CollectNames(names);
		}
	}

	public class NamedContentModelEntity : ContentModelEntity
	{
		readonly XName name;

		public NamedContentModelEntity(XName name)
		{
			this.name = name;
		}

		internal override void CollectNames(List<XName> names)
		{
			names.Add(name);
		}
	}

	public class WildCard
	{
		public static readonly WildCard DefaultWildCard = new WildCard("##any", "");

		public WildCard(string namespaces, string targetNamespace)
		{
			Namespaces = namespaces;
			TargetNamespace = targetNamespace;
		}

		public string Namespaces { get; private set; }
		public string TargetNamespace { get; private set; }

		internal bool Allows(XNamespace ns)
		{
			foreach (string token in Namespaces.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (token == "##any"
					|| (token == "##other" && ns.NamespaceName != TargetNamespace && ns != XNamespace.None)
					|| (token == "##targetNamespace" && ns.NamespaceName == TargetNamespace)
					|| (token == "##local" && ns == XNamespace.None)
					|| token == ns.NamespaceName)
					return true;
			}
			return false;
		}
	}

	public class Set<T> : HashSet<T>
	{
		public Set(IEnumerable<T> items) : base(items)
		{
		}
	}

	public class SingleTransition
	{
		/// <summary>
		/// The wildcard and the next state are dropped here, unlike LinqToXsd, where a transition
		/// keeps both for its content validation.
		/// </summary>
		public SingleTransition(WildCard wildCard, int nextState)
		{
		}
	}

	public class Transitions
	{
		public Transitions(params SingleTransition[] transitions)
		{
		}
	}

	public class FSM
	{
		/// <summary>
		/// Start state, accepting states and transitions are all discarded, so an FSM built here
		/// describes no states, unlike the LinqToXsd one, which keeps them to check child-element
		/// order.
		/// </summary>
		public FSM(int start, Set<int> accept, IDictionary<int, Transitions> transitions)
		{
		}
	}

	[Flags]
	public enum RestrictionFlags
	{
		MinLength = 0x2,
		Pattern = 0x8,
		Enumeration = 0x10,
		MaxInclusive = 0x40,
		MinInclusive = 0x100
	}

	public enum XmlSchemaWhiteSpace
	{
		Preserve
	}

	public class RestrictionFacets
	{
		/// <summary>
		/// Every facet argument is ignored, so no value is checked against length, pattern, range
		/// or enumeration, unlike LinqToXsd, which keeps the facets for its simple-type validators.
		/// </summary>
		public RestrictionFacets(RestrictionFlags flags, object[] enumeration, int fractionDigits, int length,
			object maxExclusive, object maxInclusive, int maxLength, object minExclusive, object minInclusive,
			int minLength, string[] patterns, int totalDigits, XmlSchemaWhiteSpace whiteSpace)
		{
		}
	}

	public abstract class SimpleTypeValidator
	{
		protected SimpleTypeValidator(XmlSchemaSimpleType type, RestrictionFacets facets)
		{
		}
	}

	public class AtomicSimpleTypeValidator : SimpleTypeValidator
	{
		public AtomicSimpleTypeValidator(XmlSchemaSimpleType type, RestrictionFacets facets) : base(type, facets)
		{
		}
	}
}
