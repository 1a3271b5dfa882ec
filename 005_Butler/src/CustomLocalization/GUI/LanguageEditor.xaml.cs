/*
 * Shows the translations of one text in a grid, one row per language, with the language name
 * read-only and the text editable. The grid is built in code and placed below the title row.
 * Setting Names or Languages first adds an empty item to Names for every language missing one,
 * then rebuilds the rows. By default only items of active languages are shown, in the order of
 * Languages. Committed row edits are passed on through ItemUpdated, and MaxLength limits the text
 * editors of the shown rows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Infragistics.Windows.Editors;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Controls.Events;
using Butler.Library.CustomLocalization;
namespace Butler.CustomLocalization.GUI
{
    /// <summary>
    /// Interaction logic for LanguageEditor.xaml
    /// </summary>
    public partial class LanguageEditor : UserControl
    {
        XamDataGrid mGrid;
        LocalizedResource _Names;
        ObservableCollection<Language> _Languages = new ObservableCollection<Language>();
        /// <summary>
        /// Zero means no limit; any value above zero becomes the MaxLength of the text editors.
        /// </summary>
        int _MaxLength = 0;
        bool _ShowAll = false;

        /// <summary>
        /// Read only when the rows are rebuilt, so it must be set before Names or Languages to take
        /// effect.
        /// </summary>
        public bool ShowAll
        {
            get { return _ShowAll; }
            set { _ShowAll = value; }
        }
        public event EventHandler<ItemUpdatedEventArgs> ItemUpdated;
        public string Title
        {
            get { return TitleBox.Text; }
            // Prefixes the localized Languages resource and a dash, so the getter returns the
            // prefixed text, not the value that was set.
            set
            {
                string Configuration = global::Butler.CustomLocalization.Properties.Resources.Languages + " - ";
                TitleBox.Text = Configuration + value;
            }
        }
        public int MaxLength
        {
            get
            {
                return _MaxLength;
            }
            set
            {
                _MaxLength = value;
                SetGridMaxLength();
            }
        }

        public LanguageEditor()
        {
            InitializeComponent();
            this.mGrid = new XamDataGrid();
            this.gridHolder.Children.Add(this.mGrid);
            Grid.SetColumn(this.mGrid, 0);
            Grid.SetRow(this.mGrid, 1);
            this.mGrid.GroupByAreaLocation = GroupByAreaLocation.None;
            this.mGrid.AutoFit = true;
            this.ShowAll = false;
            this.mGrid.FieldLayoutInitialized += new EventHandler<Infragistics.Windows.DataPresenter.Events.FieldLayoutInitializedEventArgs>(mGrid_FieldLayoutInitialized);
            this.mGrid.RecordUpdated += new EventHandler<Infragistics.Windows.DataPresenter.Events.RecordUpdatedEventArgs>(mGrid_RecordUpdated);
            this.mGrid.ExecutedCommand +=new EventHandler<ExecutedCommandEventArgs>(mGrid_ExecutedCommand);
        }

        void mGrid_ExecutedCommand(object sender, ExecutedCommandEventArgs e)
        {
            // Tab moved onto a cell; when that field has AllowEdit set to false, as LanguageName
            // does, tab again to skip it. A null AllowEdit gives false here, so such cells are not
            // skipped.
            if (e.Command == DataPresenterCommands.CellNextByTab)
            {
                if (!this.mGrid.ActiveCell.Field.Settings.AllowEdit ?? false ) // aka false
                    mGrid.ExecuteCommand(DataPresenterCommands.CellNextByTab);
            }
            if (e.Command == DataPresenterCommands.CellPreviousByTab)
            {
                if (!this.mGrid.ActiveCell.Field.Settings.AllowEdit??false) // aka false
                {
                    mGrid.ExecuteCommand(DataPresenterCommands.CellPreviousByTab);
                }
            }
        }

        void mGrid_RecordUpdated(object sender, Infragistics.Windows.DataPresenter.Events.RecordUpdatedEventArgs e)
        {
            if (null != e.Record)
            {
                DataRecord record = e.Record;
                if (record.DataItem is LocalizedItem)
                {
                    LocalizedItem item = (LocalizedItem)record.DataItem;
                    OnItemUpdated(item);
                }
            }
        }

        public ObservableCollection<Language> Languages
        {
            get
            {
                // A null set earlier is replaced by an empty collection on the next read.
                if (null == _Languages)
                {
                    _Languages = new ObservableCollection<Language>();
                }
                return _Languages;
            }
            set
            {
                _Languages = value;
                UpdateDataSource();
            }
        }

        public LocalizedResource Names
        {
            get
            {
                return _Names;
            }
            set
            {
                _Names = value;
                UpdateDataSource();
            }
        }

        private void ResetMaxLength()
        {
            _MaxLength = 0;
        }
        /// <summary>
        /// Applies MaxLength cell by cell, and only when the Value field resolves to a
        /// XamTextEditor; cells with no presenter or editor at this moment are skipped and get no
        /// constraint.
        /// </summary>
        private void SetGridMaxLength()
        {
            Field field = mGrid.Records.FieldLayout.Fields["Value"];
            Type type = field.EditorTypeResolved;
            if (null != type)
            {
                if ("XamTextEditor".Equals(type.Name))
                {
                    foreach (DataRecord record in mGrid.Records)
                    {

                        CellValuePresenter pres = CellValuePresenter.FromRecordAndField(record, field);
                        if (null != pres && null != pres.Editor)
                        {
                            if (_MaxLength > 0)
                            {
                                ValueConstraint vc = new ValueConstraint();
                                vc.MaxLength = _MaxLength;
                                pres.Editor.ValueConstraint = vc;
                            }
                            else
                            {
                                // Zero or a negative MaxLength removes any earlier limit.
                                pres.Editor.ValueConstraint = null;
                            }
                        }
                    }
                }
            }

        }

        private void OnItemUpdated(LocalizedItem item)
        {
            if (null != ItemUpdated)
            {
                ItemUpdated.Invoke(this, new ItemUpdatedEventArgs(item));
            }
        }

        private void UpdateDataSource()
        {
            // Stays empty, and so clears the grid, when Names or Languages is null.
            LocalizedResource view = new LocalizedResource();
            if (null != _Names)
            {
                //add languages selected by user not already in the collection
                _Names.LinkLanguage(_Languages);
            }
            if (null != _Languages && null != _Names)
            {
                if (ShowAll)
                {
                    // The grid then edits Names itself and shows every item, including those of
                    // inactive languages or of keys not in Languages.
                    view = _Names;
                }
                else
                {
                    // Otherwise the view is a new collection holding the same item objects, so
                    // text edits reach Names while the view's membership does not. For example,
                    // Languages en (active) and fr (inactive) with Names holding en, fr and de
                    // show only the en row.
                    LocalizedItem item;
                    foreach (Language lang in _Languages)
                    {
                        if (lang.IsActive)
                        {
                            item = _Names.GetItem(lang.Id);
                            if (null != item)
                            {
                                view.Add(item);
                            }
                        }
                    }
                }
            }
            this.mGrid.DataSource = view;
            // Each rebuild resets MaxLength to zero and clears the limit from the new rows, so
            // callers must set MaxLength again after assigning Names or Languages.
            ResetMaxLength();
            SetGridMaxLength();
            this.mGrid.Records.RefreshSort();
            // Makes the first cell of the first record in sort order the active cell, when there
            // is such a record.
            if (this.mGrid.RecordManager.Sorted.Count> 0)
            {
                this.mGrid.ActiveCell = this.mGrid.RecordManager.Sorted[0].Cells[0];
            }
        }

        void mGrid_FieldLayoutInitialized(object sender, Infragistics.Windows.DataPresenter.Events.FieldLayoutInitializedEventArgs e)
        {
            // Field names are LocalizedItem's property names. The Language object and the key are
            // hidden, and LanguageName is made read-only, which the tab handling relies on.
            this.mGrid.FieldLayouts[0].Fields["Language"].Visibility = Visibility.Collapsed;
            this.mGrid.FieldLayouts[0].Fields["LanguageKey"].Visibility = Visibility.Collapsed;
            this.mGrid.FieldLayouts[0].Fields["LanguageName"].Label = global::Butler.CustomLocalization.Properties.Resources.Language;
            this.mGrid.FieldLayouts[0].Fields["LanguageName"].Settings.CellMaxWidth = 80.0;
            this.mGrid.FieldLayouts[0].Fields["LanguageName"].Settings.AllowEdit = false;
            this.mGrid.FieldLayouts[0].Fields["Value"].Label = global::Butler.CustomLocalization.Properties.Resources.Text;
        }
    }
}
