/*
 * Plain stand-in for the vendor data grid (Infragistics XamDataGrid), built on the WPF DataGrid. It shows one row
 * (DataRecord) per item of DataSource and follows the source's adds and removes. Its field layout comes from
 * FieldLayouts[0] (as declared in XAML) or from the public properties of the item type (AutoGenerateFields); it
 * raises FieldLayoutInitialized once before it makes the columns. Each cell holds a CellValuePresenter. Tab and
 * Shift+Tab run CellNextByTab / CellPreviousByTab and raise ExecutedCommand. Only the members the project calls
 * are here; grouping, record deletion by the grid and fixed fields are not shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.DataPresenter.Events;

namespace Infragistics.Windows.DataPresenter
{
	public static class DataPresenterCommands
	{
		public static readonly RoutedCommand CellNextByTab = new RoutedCommand("CellNextByTab", typeof(XamDataGrid));
		public static readonly RoutedCommand CellPreviousByTab = new RoutedCommand("CellPreviousByTab", typeof(XamDataGrid));
	}

	/// <summary>
	/// This stub derives from the WPF DataGrid, so it carries every DataGrid member. The real
	/// XamDataGrid derives from the Infragistics data presenter base classes and has none of these
	/// members.
	/// </summary>
	public class XamDataGrid : DataGrid
	{
		public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register("DataSource", typeof(IEnumerable),
			typeof(XamDataGrid), new PropertyMetadata(null, (d, e) => ((XamDataGrid)d).OnDataSourceChanged(e.OldValue as IEnumerable)));

		private readonly RecordCollection mRecords = new RecordCollection();
		private readonly FieldLayoutCollection mFieldLayouts = new FieldLayoutCollection();
		private FieldLayoutSettings mFieldLayoutSettings = new FieldLayoutSettings();
		private FieldSettings mFieldSettings = new FieldSettings();
		private bool mAutoFit;

		public event EventHandler<FieldLayoutInitializedEventArgs> FieldLayoutInitialized;
		public event EventHandler<SelectedItemsChangedEventArgs> SelectedItemsChanged;
		public event EventHandler<CellActivatingEventArgs> CellActivating;
		public event EventHandler<CellUpdatingEventArgs> CellUpdating;
		public event EventHandler<CellUpdatedEventArgs> CellUpdated;
		public event EventHandler<RecordUpdatedEventArgs> RecordUpdated;
		public event EventHandler<DataErrorEventArgs> DataError;
		public event EventHandler<ExecutedCommandEventArgs> ExecutedCommand;

		public XamDataGrid()
		{
			AutoGenerateColumns = false;
			CanUserAddRows = false;
			// Users can never delete rows in this stub, and FieldLayoutSettings.AllowDelete is
			// never read. In the real grid, AllowDelete lets the Delete key remove records.
			CanUserDeleteRows = false;
			ItemsSource = mRecords;
			RecordManager = new RecordManager(this);
			SelectedItems = new SelectedItemHolder(this);
		}

		public IEnumerable DataSource
		{
			get { return (IEnumerable)GetValue(DataSourceProperty); }
			set { SetValue(DataSourceProperty, value); }
		}

		public RecordCollection Records { get { return mRecords; } }
		public RecordManager RecordManager { get; private set; }
		public new SelectedItemHolder SelectedItems { get; private set; }
		public FieldLayoutCollection FieldLayouts { get { return mFieldLayouts; } }
		/// <summary>
		/// The value is stored but never read, so no group-by area ever appears. The real grid
		/// places its group-by area above or below the data, or hides it, by this value.
		/// </summary>
		public GroupByAreaLocation GroupByAreaLocation { get; set; }

		public FieldLayoutSettings FieldLayoutSettings
		{
			get { return mFieldLayoutSettings; }
			set { mFieldLayoutSettings = value ?? new FieldLayoutSettings(); }
		}

		public FieldSettings FieldSettings
		{
			get { return mFieldSettings; }
			set { mFieldSettings = value ?? new FieldSettings(); }
		}

		/// <summary>Columns share the grid's width.</summary>
		public bool AutoFit
		{
			get { return mAutoFit; }
			set { mAutoFit = value; ColumnWidth = value ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.SizeToHeader; }
		}

		public Record ActiveRecord
		{
			get { return CurrentItem as Record; }
			set { CurrentItem = value; }
		}

		public Cell ActiveCell
		{
			get
			{
				DataRecord r = CurrentCell.Item as DataRecord;
				Field f = null == mRecords.FieldLayout ? null : mRecords.FieldLayout.Fields.FirstOrDefault(x => null != x.Column && x.Column == CurrentCell.Column);
				return null == r || null == f ? null : r.Cells[f];
			}
			set
			{
				if (null == value || null == value.Field.Column) return;
				CurrentCell = new DataGridCellInfo(value.Record, value.Field.Column);
			}
		}

		/// <summary>Runs CellNextByTab or CellPreviousByTab (moves the active cell over the visible fields, on to
		/// the next or previous record) and raises ExecutedCommand; false for another command or at the end.</summary>
		public bool ExecuteCommand(RoutedCommand command)
		{
			int step = command == DataPresenterCommands.CellNextByTab ? 1 : command == DataPresenterCommands.CellPreviousByTab ? -1 : 0;
			Cell cell = ActiveCell;
			if (0 == step || null == cell) return false;
			List<Field> fields = cell.Field.Owner.Fields.Where(x => x.Visibility == Visibility.Visible && null != x.Column).ToList();
			IList<DataRecord> rows = RecordManager.Sorted;
			int f = fields.IndexOf(cell.Field) + step;
			int r = rows.IndexOf(cell.Record);
			if (f >= fields.Count) { f = 0; r++; }
			if (f < 0) { f = fields.Count - 1; r--; }
			if (r < 0 || r >= rows.Count) return false;
			ActiveCell = rows[r].Cells[fields[f]];
			CellValuePresenter p = CellValuePresenter.FromRecordAndField(rows[r], fields[f]);
			if (null != p && null != p.Editor) p.Editor.Focus();
			if (null != ExecutedCommand) ExecutedCommand(this, new ExecutedCommandEventArgs(command));
			return true;
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			if (e.Key == Key.Tab)
			{
				e.Handled = ExecuteCommand((Keyboard.Modifiers & ModifierKeys.Shift) != 0 ? DataPresenterCommands.CellPreviousByTab : DataPresenterCommands.CellNextByTab);
			}
			base.OnPreviewKeyDown(e);
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			if (null != SelectedItemsChanged) SelectedItemsChanged(this, new SelectedItemsChangedEventArgs());
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			Cell cell = ActiveCell;
			// CellActivating is raised only after the cell has become current, and it cannot be
			// cancelled. The real grid raises CellActivating before activation with cancelable
			// arguments.
			if (null != cell && null != CellActivating) CellActivating(this, new CellActivatingEventArgs(cell));
			if (null != SelectedItemsChanged) SelectedItemsChanged(this, new SelectedItemsChangedEventArgs());
		}

		internal void RaiseCellUpdating(CellUpdatingEventArgs e) { if (null != CellUpdating) CellUpdating(this, e); }
		internal void RaiseCellUpdated(CellUpdatedEventArgs e) { if (null != CellUpdated) CellUpdated(this, e); }
		internal void RaiseRecordUpdated(RecordUpdatedEventArgs e) { if (null != RecordUpdated) RecordUpdated(this, e); }

		internal void RaiseDataError(DataErrorEventArgs e)
		{
			if (null != DataError) DataError(this, e);
			MessageBox.Show(e.Message);
		}

		internal bool IsRecordSelected(Record r) { return base.SelectedItems.Contains(r); }

		internal void SelectRecord(Record r, bool select)
		{
			if (!select) base.SelectedItems.Remove(r);
			else if (SelectionMode == DataGridSelectionMode.Single) SelectedItem = r;
			else if (!base.SelectedItems.Contains(r)) base.SelectedItems.Add(r);
		}

		internal IEnumerable<Record> SelectedRecords() { return base.SelectedItems.OfType<Record>(); }

		private void OnDataSourceChanged(IEnumerable old)
		{
			INotifyCollectionChanged n = old as INotifyCollectionChanged;
			if (null != n) n.CollectionChanged -= OnSourceCollectionChanged;
			n = DataSource as INotifyCollectionChanged;
			if (null != n) n.CollectionChanged += OnSourceCollectionChanged;
			Rebuild();
		}

		private void Rebuild()
		{
			mRecords.Clear();
			if (null == DataSource) return;
			Type itemType = DataSource.GetType().GetInterfaces().Concat(new[] { DataSource.GetType() })
				.Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
				.Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
			foreach (object item in DataSource)
			{
				if (null == itemType || typeof(object) == itemType) itemType = item.GetType();
				mRecords.Add(new DataRecord(this, item));
			}
			mRecords.Renumber();
			if (null != itemType) InitializeLayout(itemType);
		}

		private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add && null == mRecords.FieldLayout)
			{
				Rebuild();
			}
			else if (e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex >= 0)
			{
				for (int i = 0; i < e.NewItems.Count; i++) mRecords.Insert(e.NewStartingIndex + i, new DataRecord(this, e.NewItems[i]));
				mRecords.Renumber();
			}
			else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldStartingIndex >= 0)
			{
				bool wasActive = false;
				for (int i = 0; i < e.OldItems.Count; i++)
				{
					wasActive |= mRecords[e.OldStartingIndex] == ActiveRecord;
					mRecords.RemoveAt(e.OldStartingIndex);
				}
				mRecords.Renumber();
				// as the vendor grid does, the record that takes the removed one's place becomes the active one
				if (wasActive && mRecords.Count > 0) ActiveRecord = mRecords[Math.Min(e.OldStartingIndex, mRecords.Count - 1)];
			}
			else
			{
				Rebuild();
			}
		}

		/// <summary>Once: takes FieldLayouts[0] (or a new layout), adds a field per public property of the item type
		/// unless AutoGenerateFields is off, raises FieldLayoutInitialized, then makes the columns.</summary>
		private void InitializeLayout(Type itemType)
		{
			if (0 == mFieldLayouts.Count) mFieldLayouts.Add(new FieldLayout());
			// Only the first layout is ever used, whatever the item type. The real grid can hold
			// several field layouts and picks one per item type.
			FieldLayout layout = mFieldLayouts[0];
			mRecords.FieldLayout = layout;
			if (layout.Initialized) return;
			layout.Initialized = true;
			foreach (PropertyInfo p in itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (0 != p.GetIndexParameters().Length) continue;
				Field f = layout.Fields[p.Name];
				if (null == f && FieldLayoutSettings.AutoGenerateFields) layout.Fields.Add(f = new Field { Name = p.Name });
				if (null != f && !(f is UnboundField))
				{
					f.DataType = p.PropertyType;
					f.CanWrite = p.CanWrite && null != p.GetSetMethod();
				}
			}
			if (null != FieldLayoutInitialized) FieldLayoutInitialized(this, new FieldLayoutInitializedEventArgs(layout));

			// Only a limit of exactly 1 has an effect here: it switches to single selection, and
			// any larger MaxSelectedRecords leaves the count unlimited. The real grid caps the
			// number of selected records at that value.
			if (1 == FieldLayoutSettings.MaxSelectedRecords || SelectionType.Single == FieldLayoutSettings.SelectionTypeRecord)
			{
				SelectionMode = DataGridSelectionMode.Single;
			}
			Columns.Clear();
			foreach (Field f in layout.Fields)
			{
				Columns.Add(MakeColumn(f));
			}
		}

		private DataGridColumn MakeColumn(Field f)
		{
			FrameworkElementFactory presenter = new FrameworkElementFactory(typeof(CellValuePresenter));
			presenter.SetValue(CellValuePresenter.FieldProperty, f);
			Style style = f.Settings.CellValuePresenterStyle ?? FieldSettings.CellValuePresenterStyle;
			if (null != style) presenter.SetValue(FrameworkElement.StyleProperty, style);
			DataGridTemplateColumn c = new DataGridTemplateColumn();
			c.CellTemplate = new DataTemplate { VisualTree = presenter };
			c.IsReadOnly = true; // the cell's editor writes the value, not the DataGrid's edit mode
			c.Header = f.Label ?? f.Name;
			c.Visibility = f.Visibility;
			c.CanUserResize = f.Settings.AllowResize ?? FieldSettings.AllowResize ?? true;
			c.CanUserSort = f.IsBound && LabelClickAction.Nothing != f.Settings.LabelClickAction;
			if (f.IsBound) c.SortMemberPath = "DataItem." + f.Name;
			double? max = f.Settings.CellMaxWidth ?? FieldSettings.CellMaxWidth;
			double? min = f.Settings.CellMinWidth ?? FieldSettings.CellMinWidth;
			if (null != max) c.MaxWidth = max.Value;
			if (null != min) c.MinWidth = min.Value;
			if (null != f.Width) c.Width = new DataGridLength(f.Width.Value.Value);
			f.Column = c;
			return c;
		}
	}
}
