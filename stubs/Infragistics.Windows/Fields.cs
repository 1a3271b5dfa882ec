/*
 * Plain stand-in for the vendor data grid (Infragistics XamDataGrid): field layouts, fields and their settings.
 * A field is one column of the grid; a bound field shows the data item's property of the same name.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Editors;

namespace Infragistics.Windows.DataPresenter
{
	public enum GroupByAreaLocation { AboveDataArea, BelowDataArea, None }
	public enum SelectionType { Default, None, Single, Extended }
	public enum LabelClickAction { Default, Nothing, SortByOneFieldOnly }
	public enum FixedFieldLocation { Scrollable, FixedToNearEdge, FixedToFarEdge }

	public struct FieldLength
	{
		private readonly double mValue;
		public FieldLength(double value) { mValue = value; }
		public double Value { get { return mValue; } }
	}

	public class FieldSettings
	{
		public bool? AllowEdit { get; set; }
		public bool? AllowResize { get; set; }
		public double? CellMaxWidth { get; set; }
		public double? CellMinWidth { get; set; }
		public Style CellValuePresenterStyle { get; set; }
		public LabelClickAction LabelClickAction { get; set; }
	}

	public class FieldLayoutSettings
	{
		public FieldLayoutSettings() { AutoGenerateFields = true; }
		public bool AutoGenerateFields { get; set; }
		public bool? AllowDelete { get; set; }
		public int MaxSelectedRecords { get; set; }
		public SelectionType SelectionTypeRecord { get; set; }
		public SelectionType SelectionTypeCell { get; set; }
	}

	public class Field
	{
		private object mLabel;
		private Visibility mVisibility = Visibility.Visible;
		private FieldSettings mSettings = new FieldSettings();

		public string Name { get; set; }
		public object Tag { get; set; }
		public FieldLength? Width { get; set; }
		/// <summary>
		/// FixedLocation is stored but never read, so no column is pinned. The real grid keeps
		/// fixed fields at the near or far edge while the rest scrolls.
		/// </summary>
		public FixedFieldLocation FixedLocation { get; set; }
		internal FieldLayout Owner { get; set; }
		/// <summary>Type of the data item's property; null when the item has no such property.</summary>
		internal Type DataType { get; set; }
		internal bool CanWrite { get; set; }
		internal DataGridColumn Column { get; set; }

		public object Label
		{
			get { return mLabel; }
			set { mLabel = value; if (null != Column) Column.Header = value ?? Name; }
		}

		public Visibility Visibility
		{
			get { return mVisibility; }
			set { mVisibility = value; if (null != Column) Column.Visibility = value; }
		}

		public FieldSettings Settings
		{
			get { return mSettings; }
			set { mSettings = value ?? new FieldSettings(); }
		}

		public int Index
		{
			get { return null == Owner ? -1 : Owner.Fields.IndexOf(this); }
		}

		internal virtual bool IsBound { get { return null != DataType; } }

		public Type EditorTypeResolved
		{
			// Only bool and bool? map to the check editor here, and every other type gets the text
			// editor. The real grid picks numeric and date-time editors for those data types.
			get { return (typeof(bool) == DataType || typeof(bool?) == DataType) ? typeof(XamCheckEditor) : typeof(XamTextEditor); }
		}
	}

	/// <summary>A field with no property behind it; its cells show only what their presenter style puts there.</summary>
	public class UnboundField : Field
	{
		internal override bool IsBound { get { return false; } }
	}

	public class FieldCollection : Collection<Field>
	{
		private readonly FieldLayout mOwner;
		internal FieldCollection(FieldLayout owner) { mOwner = owner; }

		public Field this[string name]
		{
			get
			{
				foreach (Field f in this)
				{
					if (f.Name == name) return f;
				}
				return null;
			}
		}

		protected override void InsertItem(int index, Field item)
		{
			item.Owner = mOwner;
			base.InsertItem(index, item);
		}
	}

	public class FieldLayout
	{
		private readonly FieldCollection mFields;
		public FieldLayout() { mFields = new FieldCollection(this); }
		public FieldCollection Fields { get { return mFields; } }
		internal bool Initialized { get; set; }
	}

	public class FieldLayoutCollection : ObservableCollection<FieldLayout>
	{
	}
}
