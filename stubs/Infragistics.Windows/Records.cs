/*
 * Plain stand-in for the vendor data grid (Infragistics XamDataGrid): records (one per data item of the data source)
 * and their cells. The grid shows the records as its rows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace Infragistics.Windows.DataPresenter
{
	public class Record
	{
		internal Record(XamDataGrid grid) { Grid = grid; }

		internal XamDataGrid Grid { get; private set; }

		/// <summary>Position in the grid's Records, in data source order.</summary>
		public int Index { get; internal set; }

		internal FieldLayout FieldLayout { get { return Grid.Records.FieldLayout; } }

		public bool IsSelected
		{
			get { return Grid.IsRecordSelected(this); }
			set { Grid.SelectRecord(this, value); }
		}
	}

	public class DataRecord : Record
	{
		private readonly CellCollection mCells;
		internal readonly Dictionary<Field, CellValuePresenter> Presenters = new Dictionary<Field, CellValuePresenter>();

		internal DataRecord(XamDataGrid grid, object dataItem) : base(grid)
		{
			DataItem = dataItem;
			mCells = new CellCollection(this);
		}

		public object DataItem { get; private set; }
		public CellCollection Cells { get { return mCells; } }
	}

	public class Cell
	{
		internal Cell(DataRecord record, Field field)
		{
			Record = record;
			Field = field;
		}

		public DataRecord Record { get; private set; }
		public Field Field { get; private set; }
	}

	public class CellCollection
	{
		private readonly DataRecord mRecord;
		private readonly Dictionary<Field, Cell> mCells = new Dictionary<Field, Cell>();

		internal CellCollection(DataRecord record) { mRecord = record; }

		internal Cell this[Field field]
		{
			get
			{
				Cell c;
				if (!mCells.TryGetValue(field, out c))
				{
					c = new Cell(mRecord, field);
					mCells.Add(field, c);
				}
				return c;
			}
		}

		public Cell this[int index] { get { return this[mRecord.FieldLayout.Fields[index]]; } }
	}

	/// <summary>The grid's rows; the grid keeps it in step with the data source.</summary>
	public class RecordCollection : ObservableCollection<Record>
	{
		internal RecordCollection() { }

		public FieldLayout FieldLayout { get; internal set; }

		/// <summary>Sorts the rows again after value changes; with no sort set it leaves them (a refresh rebuilds the
		/// rows and so would take the keyboard focus from an editor).</summary>
		public void RefreshSort()
		{
			ICollectionView view = CollectionViewSource.GetDefaultView(this);
			if (view.SortDescriptions.Count > 0) view.Refresh();
		}

		internal void Renumber()
		{
			for (int i = 0; i < Count; i++) this[i].Index = i;
		}
	}

	public class SelectedRecordCollection : ReadOnlyCollection<Record>
	{
		internal SelectedRecordCollection(IEnumerable<Record> records) : base(records.ToList()) { }
	}

	public class SelectedItemHolder
	{
		private readonly XamDataGrid mGrid;
		internal SelectedItemHolder(XamDataGrid grid) { mGrid = grid; }
		public SelectedRecordCollection Records { get { return new SelectedRecordCollection(mGrid.SelectedRecords()); } }
	}

	/// <summary>The records in the order the grid shows them (after sorting).</summary>
	public class RecordManager
	{
		private readonly XamDataGrid mGrid;
		internal RecordManager(XamDataGrid grid) { mGrid = grid; }
		public IList<DataRecord> Sorted { get { return mGrid.Items.OfType<DataRecord>().ToList(); } }
	}
}
