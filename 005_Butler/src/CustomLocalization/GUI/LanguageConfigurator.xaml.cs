/*
 * Shows the language collection in a data grid and keeps it in step with additions, deletions and
 * cell edits. The Add button opens a picker that hides the languages already listed, then appends
 * the chosen ones as active entries. The Delete button and the Delete key remove the active
 * record's item, but only while more than one record exists. Each edit is captured in two steps:
 * CellUpdating stores a copy of the record's item in mOldValue, and CellUpdated then raises ItemUpdated with
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Butler.CustomLocalization.Properties;
using Butler.Library.CustomLocalization;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;
using Record = Infragistics.Windows.DataPresenter.Record;

namespace Butler.CustomLocalization.GUI
{
    /// <summary>
    /// Interaction logic for LanguageConfigurator.xaml
    /// </summary>
    public partial class LanguageConfigurator
    {
        #region Events

        /// <summary>
        /// Raised after each committed cell edit with the field name, the edited item and the item
        /// captured when the edit began.
        /// </summary>
        public event EventHandler<LanguageUpdatedEventArgs> ItemUpdated;
        #endregion

        #region Declarations
        /// <summary>
        /// Written by mGrid_CellUpdating and read by mGrid_CellUpdated, so it is null until the
        /// first edit starts.
        /// </summary>
        private Language mOldValue = null;
        /// <summary>
        /// Bound as the grid's data source; because it raises change notifications, adds and
        /// removes show in the grid without rebinding.
        /// </summary>
        private ObservableCollection<Language> _Languages = new ObservableCollection<Language>();
        #endregion

        #region Constructors
        public LanguageConfigurator()
        {
            this.InitializeComponent();
            mGrid.GroupByAreaLocation = GroupByAreaLocation.AboveDataArea;
            mGrid.AutoFit = true;
            mGrid.FieldLayoutInitialized += new EventHandler<FieldLayoutInitializedEventArgs>(mGrid_FieldLayoutInitialized);
            mGrid.SelectedItemsChanged += new EventHandler<SelectedItemsChangedEventArgs>(mGrid_SelectedItemsChanged);
            mGrid.CellUpdated += new EventHandler<CellUpdatedEventArgs>(mGrid_CellUpdated);
            mGrid.CellUpdating += new EventHandler<CellUpdatingEventArgs>(mGrid_CellUpdating);
            // The handlers are attached before binding, so the field-layout and edit events for
            // the bound items reach them.
            mGrid.DataSource = Languages;
            mGrid.KeyDown += new KeyEventHandler(mGrid_KeyDown);
            mGrid.PreviewGotKeyboardFocus += new KeyboardFocusChangedEventHandler(mGrid_PreviewGotKeyboardFocus);
        }

        #endregion

        #region Properties
        /// <summary>
        /// The getter never returns null: a null backing field is replaced with an empty
        /// collection. Because the setter rebinds through the getter, assigning null binds the grid
        /// to a fresh empty list.
        /// </summary>
        public ObservableCollection<Language> Languages
        {
            get
            {
                if (null == _Languages)
                {
                    _Languages = new ObservableCollection<Language>();
                }
                return _Languages;
            }
            set
            {
                _Languages = value;
                mGrid.DataSource = Languages;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// called when LanguageConfigurator has updated its Item collection
        /// </summary>
        /// <param name="item">the new Language</param>
        /// <param name="old">the item as it was before the change</param>
        /// <param name="field">the field that has been changed</param>
        private void OnItemUpdated(Language item, Language old, string field)
        {
            // With no subscribers, the update is dropped.
            if (null != ItemUpdated)
            {
                ItemUpdated(this, new LanguageUpdatedEventArgs(field, item, old));
            }
        }
        #endregion

        #region Handlers

        private void IsActiveValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            XamCheckEditor sndr = sender as XamCheckEditor;
            // Commits the check-box value as soon as it toggles, so CellUpdated fires without the
            // user leaving the cell.
            sndr.EndEditMode(true, true);
        }

        private void mGrid_DataError(object sender, DataErrorEventArgs e)
        {
            // Only errors in the Index field get the resource message; other fields keep the
            // grid's default text.
            if ("Index".Equals(e.Cell.Field.Name.ToString()))
            {
                e.Message = Properties.Resources.MsgError_Index;
            }
        }

        private void mGrid_CellUpdating(object sender, CellUpdatingEventArgs e)
        {
            Language item = ConvertRecord(e.Record);
            mOldValue = null == item ? null : (Language)item.Clone();
        }

        private void mGrid_CellUpdated(object sender, CellUpdatedEventArgs e)
        {
            Language item = ConvertRecord(e.Record);
            // The field name tells listeners which column changed, for example "IsActive".
            OnItemUpdated(item, mOldValue, e.Cell.Field.Name);
        }

        /// <summary>
        /// Removes the active record's item, updates the Delete button, then activates the first
        /// cell of the record at the active index in sorted order.
        /// </summary>
        private void deleteLanguage()
        {
            Record r = mGrid.ActiveRecord;
            int idx = null != r ? r.Index : 0;
            Language l = ConvertRecord(r);
            if (null != l)
            {
                _Languages.Remove(l);
            }
            // Disables Delete once one record is left, which keeps at least one language.
            btnDel.IsEnabled = mGrid.Records.Count > 1;
            idx = Math.Min(idx, mGrid.RecordManager.Sorted.Count - 1);
            if (idx >= 0)
            {
                mGrid.ActiveCell = mGrid.RecordManager.Sorted[idx].Cells[0];
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            LanguageSelector mSelect = new LanguageSelector();
            mSelect.Title = Properties.Resources.Title_AddLanguages;
            Window owner = Window.GetWindow(this);
            // Places the dialog at the button's top-left corner: an owner Left of 100 and a button
            // offset of 12 gives a dialog Left of 112.
            var tmpPos = btnAdd.TransformToAncestor(owner).Transform(new Point(0, 0));
            mSelect.Left = owner.Left + tmpPos.X;
            mSelect.Top = owner.Top + tmpPos.Y;
            for (int x = 0; x < _Languages.Count; x++)
            {
                Language itm = _Languages[x];
                // Each listed Id must be a valid culture name; otherwise the CultureInfo
                // constructor throws.
                CultureInfo ci = new CultureInfo(itm.Id);
                mSelect.HiddenLanguages.Add(ci);
            }
            if (mSelect.ShowDialog().Value)
            {
                Language tmp;
                foreach (CultureInfo currInfo in mSelect.SelectedLanguages)
                {
                    // Each confirmed culture is added as an active entry keyed by its IETF tag,
                    // such as "de-DE".
                    tmp = new Language(currInfo.IetfLanguageTag, true);
                    this._Languages.Add(tmp);
                }
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            deleteLanguage();
        }
        private void mGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // Applies the same at-least-one rule as the Delete button.
                if (mGrid.Records.Count > 1)
                {
                    deleteLanguage();
                }
            }
            if (e.Key == Key.Return && null != mGrid.ActiveRecord)
            {
                mGrid.ActiveRecord.IsSelected = true;
            }
        }

        /// <summary>
        /// Refreshes the sort of the grid and activates its first cell.
        /// </summary>
        private void mGrid_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // This is skipped when focus is already within the grid. With no records, the active cell
            // stays unchanged.
            if (!mGrid.IsKeyboardFocusWithin)
            {
                mGrid.Records.RefreshSort();
                if (mGrid.RecordManager.Sorted.Count > 0)
                {
                    mGrid.ActiveCell = mGrid.RecordManager.Sorted[0].Cells[0];
                }
            }
        }

        private void mGrid_SelectedItemsChanged(object sender, SelectedItemsChangedEventArgs e)
        {
            // Recomputed on every selection change so the button reflects the current record
            // count.
            btnDel.IsEnabled = mGrid.Records.Count > 1;
        }

        void mGrid_FieldLayoutInitialized(object sender, FieldLayoutInitializedEventArgs e)
        {
            // Expects the first field layout to have IsActive and DisplayName fields; the
            // check-box column is fixed at 60 wide and centred.
            FieldSettings FS = mGrid.FieldLayouts[0].Fields["IsActive"].Settings;
            FS.CellMaxWidth = 60;
            FS.CellMinWidth = 60;
            FS.AllowResize = false;
            Style s = new Style(typeof(CellValuePresenter));
            s.Setters.Add(new Setter(CellValuePresenter.HorizontalContentAlignmentProperty, HorizontalAlignment.Center));
            FS.CellValuePresenterStyle = s;

            this.mGrid.Margin = new Thickness(1, 0, 1, 1);
            // The grid's own delete is turned off, so rows are removed only through deleteLanguage
            // and the one-record rule holds.
            mGrid.FieldLayoutSettings.AllowDelete = false;
            mGrid.FieldSettings.AllowEdit = true;
            mGrid.FieldLayouts[0].Fields["DisplayName"].Settings.AllowEdit = false;
            mGrid.FieldLayoutSettings.MaxSelectedRecords = 1;
            mGrid.FieldLayoutSettings.SelectionTypeRecord = SelectionType.Single;
            mGrid.FieldLayoutSettings.SelectionTypeCell = SelectionType.Single;
        }

        private Language ConvertRecord(Record rec)
        {
            // Returns null for a null record, a record that is not a DataRecord, or a data item
            // that is not a Language.
            Language out_result = null;
            if (null != rec && rec is DataRecord)
            {
                DataRecord DR = (DataRecord)rec;
                if (DR.DataItem is Language)
                {
                    out_result = (Language)DR.DataItem;
                }
            }
            return out_result;
        }
        #endregion
    }
}
