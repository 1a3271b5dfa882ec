/*
 * Dialog that lists one entry per top-level neutral culture and returns the ones the user picked.
 * The list is filled when the window loads and leaves out anything in HiddenLanguages, so callers
 * must add to that list before showing the dialog. Pressing OK copies the selection into
 * SelectedLanguages and closes with DialogResult true; otherwise SelectedLanguages stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Globalization;
using System.ComponentModel;

namespace Butler.CustomLocalization.GUI
{
    /// <summary>
    /// Interaction logic for LanguageSelector.xaml
    /// </summary>
    public partial class LanguageSelector : Window
    {
        List<CultureInfo> _HiddenLanguages ;
        List<CultureInfo> _SelectedLanguages ;

        public List<CultureInfo> HiddenLanguages
        {
            get { return _HiddenLanguages; }
            private set { _HiddenLanguages = value; }
        }

        public List<CultureInfo> SelectedLanguages
        {
            get { return _SelectedLanguages; }
            private set { _SelectedLanguages = value; }
        }
        public LanguageSelector()
        {
            InitializeComponent();
            HiddenLanguages = new List<CultureInfo>();
            this.Loaded += new RoutedEventHandler(OnLoaded);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            foreach(CultureInfo info in cultures)
            {
                //skip invariant, why the heck is it avaible at all?
                if (CultureInfo.InvariantCulture.LCID == info.LCID) continue;
                CultureInfo tmp = info;
                // Walks up the Parent chain until the next parent is the invariant culture, so
                // every specific culture collapses to its root, e.g. de-CH becomes de; a neutral
                // culture like de stays as it is.
                while (CultureInfo.InvariantCulture.LCID != tmp.Parent.LCID)
                {
                    tmp = tmp.Parent;
                }
                // Many cultures collapse to the same root, so the Items check keeps each root
                // listed once; HiddenLanguages is compared against roots, so only root cultures in
                // it hide anything.
                if (!this.HiddenLanguages.Contains(tmp) && !this.listLanguages.Items.Contains(tmp))
                    this.listLanguages.Items.Add(tmp);
            }
            if (this.listLanguages.Items.CanSort)
            {
                this.listLanguages.Items.SortDescriptions.Add(new SortDescription("DisplayName" , ListSortDirection.Ascending));
            }
            this.listLanguages.Focus();
        }

        private void OnBtnOK(object sender, RoutedEventArgs e)
        {
            this.SelectedLanguages = new List<CultureInfo>();
            foreach (CultureInfo info in this.listLanguages.SelectedItems)
                this.SelectedLanguages.Add(info);
            this.DialogResult = true;
            this.Close();
        }
    }
}
