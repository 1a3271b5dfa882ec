/*
 * Plain stand-in for the vendor data grid (Infragistics XamDataGrid): the element in each grid cell. Its
 * DataContext is the row's DataRecord (so templates bind "DataItem.X"); for a bound field it holds an editor for
 * the data item's property and, on EndEdit, raises CellUpdating, writes the value, and raises CellUpdated and
 * RecordUpdated, or DataError when the value can't be written. A field's CellValuePresenterStyle may replace the
 * template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;

namespace Infragistics.Windows.DataPresenter
{
	public class CellValuePresenter : ContentControl
	{
		public static readonly DependencyProperty FieldProperty = DependencyProperty.Register("Field", typeof(Field),
			typeof(CellValuePresenter), new PropertyMetadata(null, (d, e) => ((CellValuePresenter)d).Attach()));

		private DataRecord mRecord;

		public CellValuePresenter()
		{
			DataContextChanged += (s, e) => Attach();
		}

		public Field Field
		{
			get { return (Field)GetValue(FieldProperty); }
			set { SetValue(FieldProperty, value); }
		}

		public ValueEditor Editor { get; private set; }

		/// <summary>The presenter that shows the record's cell of the field now, or null when none is shown.</summary>
		public static CellValuePresenter FromRecordAndField(DataRecord record, Field field)
		{
			CellValuePresenter p;
			return null != record && null != field && record.Presenters.TryGetValue(field, out p) ? p : null;
		}

		private void Attach()
		{
			if (null != mRecord && null != Field && mRecord.Presenters.ContainsKey(Field) && mRecord.Presenters[Field] == this)
			{
				mRecord.Presenters.Remove(Field);
			}
			mRecord = DataContext as DataRecord;
			Editor = null;
			Content = null;
			if (null == mRecord || null == Field) return;
			mRecord.Presenters[Field] = this;
			if (!Field.IsBound) return;

			ValueEditor editor = typeof(XamCheckEditor) == Field.EditorTypeResolved ? (ValueEditor)new XamCheckEditor() : new XamTextEditor();
			bool allowEdit = Field.CanWrite && (Field.Settings.AllowEdit ?? mRecord.Grid.FieldSettings.AllowEdit ?? true);
			editor.IsReadOnly = !allowEdit;
			editor.Presenter = this;
			Binding b = new Binding("DataItem." + Field.Name);
			b.Mode = Field.CanWrite ? BindingMode.TwoWay : BindingMode.OneWay;
			b.UpdateSourceTrigger = UpdateSourceTrigger.Explicit;
			b.ValidatesOnExceptions = true;
			editor.SetBinding(ValueEditor.ValueProperty, b);
			Editor = editor;
			Content = editor;
		}

		internal void EndEdit(bool accept)
		{
			if (null == Editor || null == mRecord || !Editor.IsDirty) return;
			Editor.IsDirty = false;
			BindingExpression expr = Editor.GetBindingExpression(ValueEditor.ValueProperty);
			if (null == expr) return;
			XamDataGrid grid = mRecord.Grid;
			Cell cell = mRecord.Cells[Field];
			if (!accept || Editor.IsReadOnly)
			{
				expr.UpdateTarget();
				return;
			}
			grid.RaiseCellUpdating(new CellUpdatingEventArgs(cell));
			expr.UpdateSource();
			if (expr.HasError)
			{
				grid.RaiseDataError(new DataErrorEventArgs(cell, expr.ValidationError.ErrorContent as string));
				expr.UpdateTarget();
				return;
			}
			grid.RaiseCellUpdated(new CellUpdatedEventArgs(cell));
			grid.RaiseRecordUpdated(new RecordUpdatedEventArgs(mRecord));
		}
	}
}
