/*
 * Plain stand-in for the vendor data grid (Infragistics XamDataGrid): the event arguments of the grid's events and
 * the XAML namespaces (http://infragistics.com/DataPresenter and /Editors) that map to this assembly.
 */
using System;
using System.Windows.Input;
using System.Windows.Markup;
using Infragistics.Windows.DataPresenter;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]
[assembly: XmlnsDefinition("http://infragistics.com/Editors", "Infragistics.Windows.Editors")]

namespace Infragistics.Windows.DataPresenter.Events
{
	public class FieldLayoutInitializedEventArgs : EventArgs
	{
		public FieldLayoutInitializedEventArgs(FieldLayout layout) { FieldLayout = layout; }
		public FieldLayout FieldLayout { get; private set; }
	}

	public class SelectedItemsChangedEventArgs : EventArgs
	{
	}

	public class CellActivatingEventArgs : EventArgs
	{
		public CellActivatingEventArgs(Cell cell) { Cell = cell; }
		public Cell Cell { get; private set; }
	}

	/// <summary>Raised before an edited value is written to the data item.</summary>
	public class CellUpdatingEventArgs : EventArgs
	{
		public CellUpdatingEventArgs(Cell cell) { Cell = cell; }
		public Cell Cell { get; private set; }
		public DataRecord Record { get { return Cell.Record; } }
	}

	public class CellUpdatedEventArgs : EventArgs
	{
		public CellUpdatedEventArgs(Cell cell) { Cell = cell; }
		public Cell Cell { get; private set; }
		public DataRecord Record { get { return Cell.Record; } }
	}

	public class RecordUpdatedEventArgs : EventArgs
	{
		public RecordUpdatedEventArgs(DataRecord record) { Record = record; }
		public DataRecord Record { get; private set; }
	}

	/// <summary>Raised when an edited value can't be written to the data item; the grid then shows Message.</summary>
	public class DataErrorEventArgs : EventArgs
	{
		public DataErrorEventArgs(Cell cell, string message) { Cell = cell; Message = message; }
		public Cell Cell { get; private set; }
		public string Message { get; set; }
	}
}

namespace Infragistics.Windows.Controls.Events
{
	public class ExecutedCommandEventArgs : EventArgs
	{
		public ExecutedCommandEventArgs(RoutedCommand command) { Command = command; }
		public RoutedCommand Command { get; private set; }
	}
}
