/*
 * Tests for the rendering library. Each test builds a Render for one or more named values,
 * sometimes sets a message, a depth limit or a formatter, and compares the resulting string with
 * an exact expected text or XML path. Renderer rules are added to the single instance that
 * RenderManager.GetInstance returns, so they are shared between tests. The TearDown method
 * reconfigures that instance after every test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Xml;
using NUnit.Framework;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Formatter;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace DRAVOLIO.Tests
{
	/// <summary>
	/// A linked node whose Next can point back to an earlier node, which lets Loop build a cycle.
	/// </summary>
	public class Node
	{
		public string Name;
		public Node Next;
	}

	/// <summary>
	/// A generic holder used to test mapping an open generic type to an open generic renderer.
	/// </summary>
	public class Box<T>
	{
		public T Item;
	}

	/// <summary>
	/// Adds its own field and a read-only property on top of Node's inherited Name, so the
	/// reflecting-renderer test can see which members appear.
	/// </summary>
	public class Leaf : Node
	{
		public int Size;
		public string Kind { get { return "leaf"; } }
	}

	public class BoxRenderer<T> : IStructRenderer
	{
		/// <summary>
		/// Emits only the boxed Item under the name item. The cast assumes FieldValue is a Box with
		/// the same T the renderer was closed over.
		/// </summary>
		public void EmitElement(IStructRendererContext ctx)
		{
			ctx.EmitParameter("item", ((Box<T>)ctx.FieldValue).Item);
		}
	}

	public class HexRenderer : IValueRenderer
	{
		/// <summary>
		/// Writes an Int32 as uppercase hex with a 0x prefix, so 255 gives 0xFF and 10 gives 0xA.
		/// The cast to int throws for any other boxed type.
		/// </summary>
		public void EmitElement(IValueRendererContext ctx)
		{
			ctx.EmitString("0x" + ((int)ctx.FieldValue).ToString("X"));
		}
	}

	/// <summary>
	/// Green is set to 2 so that the expected text Green (2) shows the number beside the name.
	/// </summary>
	public enum Color { Red, Green = 2 }

	[TestFixture]
	public class RenderTests
	{
		/// <summary>
		/// Builds the cycle a -&gt; b -&gt; a and maps Node to ReflectingRenderer.Factory, so the
		/// node is printed field by field.
		/// </summary>
		static Node Loop()
		{
			Node a = new Node();
			a.Name = "a";
			a.Next = new Node();
			a.Next.Name = "b";
			a.Next.Next = a;
			RenderManager.GetInstance().AddRenderer(typeof(Node), new ReflectingRenderer.Factory());
			return a;
		}

		/// <summary>
		/// Tests add renderers to the one shared manager, so its parameterless Configure() runs
		/// after each test before the next one starts.
		/// </summary>
		[TearDown]
		public void ResetManager()
		{
			RenderManager.GetInstance().Configure();
		}

		[Test]
		public void NamedObjectRendersAsNameTypeAndValue()
		{
			string text = new Render("door", "open").SetMessage("state").ToString();
			// The expected layout is the message line, then CRLF, then name (short type name) =
			// value, with strings in double quotes.
			Assert.AreEqual("state\r\ndoor (String) = \"open\"", text);
		}

		[Test]
		public void NestedFieldsStopAtCycleAndDepth()
		{
			Node a = Loop();
			// Without a limit, b.Next points back to a, which is already being printed, so it is
			// expected to show an empty value. With SetMaxLevels(1), only n's own fields appear
			// and Next stays empty. Each level adds four spaces of indent.
			Assert.AreEqual("n (Node) = \r\n    Name (String) = \"a\"\r\n    Next (Node) = \r\n        Name (String) = \"b\"\r\n        Next (Node) = ",
				new Render("n", a).ToString());
			Assert.AreEqual("n (Node) = \r\n    Name (String) = \"a\"\r\n    Next (Node) = ",
				new Render("n", a).SetMaxLevels(1).ToString());
		}

		[Test]
		public void AddAppendsNamedArguments()
		{
			string text = new Render("Step", 3).Add("Color", Color.Green).Add("Items", new int[] { 7 }).SetMessage("m").ToString();
			// Every Add appends one more named value. The enum is expected to show its name and
			// number, and the array one indented [index] line per element.
			Assert.AreEqual("m\r\nStep (Int32) = 3\r\nColor (Color) = Green (2)\r\nItems (Int32[]) = \r\n    [0] (Int32) = 7", text);
		}

		[Test]
		public void XmlFormatterWritesWellFormedXml()
		{
			string xml = new Render("n", Loop()).SetMessage("m").SetFormatter(new FormatterFactory(typeof(XmlFormatter))).ToString();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			// In this XML, each value is an o element, its sub-items sit under s, f holds a field
			// name and t a type name. The first o carries the message.
			Assert.AreEqual("\"b\"", doc.SelectSingleNode("/root/o/s/o[f='Next']/s/o[f='Name']/s").InnerText.Trim());
			Assert.AreEqual("m", doc.SelectSingleNode("/root/o[1]").InnerText);

			// C# anonymous type names begin with <>, which the XML must escape for LoadXml to
			// accept it and give that text back.
			doc.LoadXml(new Render("a", new { Id = 1 }).SetFormatter(new FormatterFactory(typeof(XmlFormatter))).ToString());
			StringAssert.StartsWith("<>", doc.SelectSingleNode("/root/o/t").InnerText);
		}

		[Test]
		public void ListFormatterWritesOneLine()
		{
			string text = new Render(new Render("n", Loop()), new Render("k", 1)).SetMaxLevels(1).SetFormatter(new FormatterFactory(typeof(ListFormatter))).ToString();
			// The list formatter puts everything on one line separated by commas and prefixes
			// child fields with the parent name, as in n.Name. SetMaxLevels(1) leaves n.Next
			// unexpanded.
			Assert.AreEqual("n (Node) = , n.Name (String) = \"a\", n.Next (Node) = , k (Int32) = 1", text);
		}

		[Test]
		public void RuleAddedByShortTypeNameIsUsed()
		{
			// Here the rule is keyed by the type's full-name string rather than a Type, and 255 is
			// still expected to reach HexRenderer.
			RenderManager.GetInstance().AddRenderer("System.Int32", typeof(HexRenderer));
			Assert.AreEqual("x (Int32) = 0xFF", new Render("x", 255).ToString());
		}

		[Test]
		public void OpenGenericRendererServesClosedType()
		{
			RenderManager.GetInstance().AddRenderer(typeof(Box<>), typeof(BoxRenderer<>));
			Box<int> box = new Box<int>();
			box.Item = 5;
			// For Box<int>, BoxRenderer<> is expected to be closed over int to emit item. The
			// label Box`1 is the generic name with its arity.
			Assert.AreEqual("b (Box`1) = \r\n    item (Int32) = 5", new Render("b", box).ToString());
		}

		[Test]
		public void ConfigureFromXmlSetsTextsAndRules()
		{
			// NullReferenceMsgText sets the text shown for null, and each RendererMapping maps a
			// type name to a renderer type. MAX_ITEMS_PROPERTY = 1 limits arrays to one item.
			string setup = "<DRAVOLIO.XTrace.RenderManager.RenderManagerSetup><NullReferenceMsgText>null</NullReferenceMsgText>"
				+ "<RendererMapping renderedType='System.Int32' rendererType='" + typeof(HexRenderer).AssemblyQualifiedName + "'/>"
				+ "<RendererMapping renderedType='System.Array' rendererType='" + typeof(ArrayRenderer.Factory).AssemblyQualifiedName + "'>"
				+ "<Property name='MAX_ITEMS_PROPERTY' value='1'/></RendererMapping></DRAVOLIO.XTrace.RenderManager.RenderManagerSetup>";
			RenderManager.GetInstance().Configure(new MemoryStream(Encoding.UTF8.GetBytes(setup)));
			// So {10, 11} is expected to show only [0] as 0xA, and the null value is labelled Void
			// with the configured text null.
			Assert.AreEqual("a (Int32[]) = \r\n    [0] (Int32) = 0xA\r\ns (Void) = null",
				new Render(new Render("a", new int[] { 10, 11 }), new Render("s", null)).ToString());
		}

		[Test]
		public void ReflectingRendererFlagsChooseFieldsAndBaseClasses()
		{
			Leaf leaf = new Leaf();
			leaf.Name = "n";
			leaf.Size = 3;
			RenderManager.GetInstance().AddRenderer(typeof(Leaf), new ReflectingRenderer.Factory());
			// With the default factory, only Leaf's own Size and Kind are expected, and the
			// inherited Name does not appear.
			Assert.AreEqual("l (Leaf) = \r\n    Size (Int32) = 3\r\n    Kind (String) = \"leaf\"", new Render("l", leaf).ToString());

			RenderManager.GetInstance().AddRenderer(typeof(Leaf), new ReflectingRenderer.Factory(
				ReflectingRenderer.AccessLevel.Public, ReflectingRenderer.AccessLevel.Public, false, false, false, ReflectingRenderer.RenderingTypeMode.FieldType));
			// With these arguments only the Kind property is expected. The second AddRenderer for
			// Leaf has to take the place of the first.
			Assert.AreEqual("l (Leaf) = \r\n    Kind (String) = \"leaf\"", new Render("l", leaf).ToString());
		}

		[Test]
		public void OpenGenericRendererThatCannotBeClosedIsSkipped()
		{
			// Builds a type at run time in a dynamic assembly. Rendering a Box of that type must
			// still print the name and type prefix instead of throwing.
			AssemblyBuilder dynamicAssembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Unnamed"), AssemblyBuilderAccess.Run);
			Type unnamed = dynamicAssembly.DefineDynamicModule("Unnamed").DefineType("Unnamed", TypeAttributes.Public).CreateType();
			RenderManager.GetInstance().AddRenderer(typeof(Box<>), typeof(BoxRenderer<>));
			object box = Activator.CreateInstance(typeof(Box<>).MakeGenericType(unnamed));

			StringAssert.StartsWith("b (Box`1) = ", new Render("b", box).ToString());
		}

		[Test]
		public void GenericTypeDescriptorSplitsClosedTypeName()
		{
			// Parses the assembly-qualified name of Box<int>. It is expected to find one type
			// argument, report the type as not open, and rebuild Box<>'s assembly-qualified name
			// from OpenTypeName plus Assembly.
			GenericTypeDescriptor d = new GenericTypeDescriptor(typeof(Box<int>).AssemblyQualifiedName);
			Assert.IsTrue(d.IsGeneric);
			Assert.IsFalse(d.IsOpen);
			Assert.AreEqual(1, d.ParamCount);
			Assert.AreEqual(typeof(Box<>).AssemblyQualifiedName, d.OpenTypeName + d.Assembly);
		}
	}
}
