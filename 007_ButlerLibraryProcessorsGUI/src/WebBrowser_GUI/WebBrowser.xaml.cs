/*
 * Hosts one Windows Forms WebBrowser per tab inside a WPF tab control and ties them all to a
 * shared toolbar and address box. Every toolbar action goes through GetCurrentWebBrowser, so it
 * acts on the browser in the selected tab. Browser events push the page title into the header of
 * the browser's own tab and, for the selected tab, the URL into the address box. Favourites live
 * in XML: the Favorites popup raises a selection event that navigates the current tab, Home reads
 * a homepage entry, and Add Favorite appends a bookmark element to the file.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using System.Xml;
using Microsoft.Win32;
using System.IO.IsolatedStorage;

namespace Butler.Library.Processors.GUI.WebBrowser_GUI
{
    /// <summary>
    /// Interaction logic for WebBrowser.xaml
    /// </summary>
    public partial class WebBrowser : UserControl
    {
        /// <summary>
        /// Both are replaced by a new popup and Favorites control on every Favorites click, and the
        /// bookmark handler reads the latest pair.
        /// </summary>
        public Favorites favoritesPopupData;        
        public Popup popFav;

        /// <summary>
        /// Numbers the headers of tabs added at runtime; the first added tab gets 1, because the
        /// header uses the value before it is incremented.
        /// </summary>
        private int count = 1;
        /// <summary>
        /// Collects the messages of exceptions caught by Back, Forward and Refresh.
        /// </summary>
        private string errorMessage = "";

        public WebBrowser()
        {
            this.InitializeComponent();

            // TabItemAdded gives each runtime tab its own browser; SelectionChanged resyncs the
            // address box when the user switches tabs.
            tabControl.TabItemAdded += TabItemAdded;
            tabControl.SelectionChanged += SelectionChanged;

            textBox.GotKeyboardFocus += (sender, e) =>
            {
                var tb = sender as TextBox;
                if (tb != null) tb.SelectAll();
            };
            textBox.MouseDoubleClick += (sender, e) =>
            {
                var tb = sender as TextBox;
                if (tb != null) tb.SelectAll();
            };
            // A first click on an unfocused box is swallowed and replaced by Focus, so the
            // SelectAll from GotKeyboardFocus is not undone by the click placing the caret.
            textBox.PreviewMouseLeftButtonDown += (sender, e) =>
            {
                var tb = sender as TextBox;
                if (tb != null && !tb.IsKeyboardFocusWithin)
                {
                    e.Handled = true;
                    tb.Focus();
                }
            };
            
        }

        /// <summary>
        /// Builds every tab added after startup the same way the markup builds the first one: an
        /// icon, a numbered header, and a hosted browser wired to the same title and navigation
        /// handlers.
        /// </summary>
        private void TabItemAdded(object sender, Wpf.Controls.TabItemEventArgs e)
        {
            // Set tab icon.
            BitmapImage img = new BitmapImage(new Uri("pack://application:,,,/Butler.Library.GUI;component/WebBrowser_GUI/Images/ie.ico"));
            Image icon = new Image();
            icon.Source = img;
            icon.Width = 16.0;
            icon.Height = 16.0;
            icon.Margin = new Thickness(2, 0, 2, 0);
            e.TabItem.Icon = icon;
            

            // Set tab header.
            TextBlock tf = new TextBlock();
            // With count at 3 the header reads "New Tab 3" and count becomes 4.
            tf.Text = "New Tab " + this.count++;
            tf.TextTrimming = TextTrimming.CharacterEllipsis;
            tf.TextWrapping = TextWrapping.NoWrap;
            e.TabItem.Header = tf;

            // Add a web browser to the tab.
            System.Windows.Forms.Integration.WindowsFormsHost wfh = new System.Windows.Forms.Integration.WindowsFormsHost();
            wfh.Margin = new Thickness(2);

            System.Windows.Forms.WebBrowser browserProxy = new System.Windows.Forms.WebBrowser();
            browserProxy.DocumentTitleChanged += new EventHandler(Browser_DocumentTitleChanged);
            browserProxy.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(Browser_Navigated);
            wfh.Child = browserProxy;
            e.TabItem.Content = wfh;
           
        }


        /// <summary>
        /// When the selected tab holds no hosted browser the address box is left unchanged; a
        /// browser that has not navigated yet shows about:blank.
        /// </summary>
        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var browser = GetCurrentWebBrowser();
            if (browser == null) return;
            // Update the navigation bar.
            if (browser.Url == null)
                textBox.Text = "about:blank";
            else
                textBox.Text = browser.Url.ToString();

            textBox.Focus();
        }


        /// <summary>
        /// The icon and header go to the tab that hosts the browser which raised the event; long
        /// titles are cut with an ellipsis instead of wrapping.
        /// </summary>
        private void Browser_DocumentTitleChanged(object sender, EventArgs e)
        {
            var browserProxy = sender as System.Windows.Forms.WebBrowser;
            if (browserProxy == null) return;
            Wpf.Controls.TabItem item = null;
            foreach (object tab in tabControl.Items)
            {
                Wpf.Controls.TabItem candidate = tab as Wpf.Controls.TabItem;
                if (candidate != null && candidate.Content is System.Windows.Forms.Integration.WindowsFormsHost && ((System.Windows.Forms.Integration.WindowsFormsHost)candidate.Content).Child == browserProxy)
                    item = candidate;
            }

            // Set tab icon.
            BitmapImage img = new BitmapImage(new Uri("pack://application:,,,/Butler.Library.GUI;component/WebBrowser_GUI/Images/ie.ico"));
            Image icon = new Image();
            icon.Source = img;
            icon.Width = 16.0;
            icon.Height = 16.0;
            icon.Margin = new Thickness(2, 0, 2, 0);

            if (item!=null) 
                item.Icon = icon;

            //Update tab text
            TextBlock tf = new TextBlock();
            tf.Text = browserProxy.DocumentTitle;
            tf.TextTrimming = TextTrimming.CharacterEllipsis;
            tf.TextWrapping = TextWrapping.NoWrap;
            if (item!=null)
                item.Header = tf;
        }

        /// <summary>
        /// Navigation in the selected tab overwrites the address box with that browser's URL;
        /// a background tab leaves it alone.
        /// </summary>
        private void Browser_Navigated(object sender, System.Windows.Forms.WebBrowserNavigatedEventArgs e)
        {
            var browserProxy = sender as System.Windows.Forms.WebBrowser;
            if (browserProxy == null || browserProxy != GetCurrentWebBrowser()) return;

            textBox.Text = browserProxy.Url.ToString();
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The finally block restores the arrow cursor even when no browser is found and
                // the method returns early.
                try
                {
                    this.Cursor = Cursors.Wait;
                    var browser = GetCurrentWebBrowser();
                    if (browser == null) return;
                    browser.Navigate(textBox.Text);
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }



        /// <summary>
        /// Walks from the selected tab to its WindowsFormsHost content to the host's child, and
        /// returns null if any step is missing or of another type.
        /// </summary>
        public System.Windows.Forms.WebBrowser GetCurrentWebBrowser()
        {
            Wpf.Controls.TabItem item = tabControl.SelectedItem as Wpf.Controls.TabItem;
            if (item == null) return null;
            System.Windows.Forms.Integration.WindowsFormsHost wfh = item.Content as System.Windows.Forms.Integration.WindowsFormsHost;
            if (wfh == null) return null;
            System.Windows.Forms.WebBrowser browserProxy = wfh.Child as System.Windows.Forms.WebBrowser;
            return browserProxy;
        }

        
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
                tb.SelectAll();
        }

        /// <summary>
        /// StaysOpen is false, so the popup closes when the user clicks outside it; it is placed
        /// below the Favorites button.
        /// </summary>
        private void favBtn_Click(object sender, RoutedEventArgs e)
        {
            popFav = new Popup();

            favoritesPopupData = new Favorites();
            FavoritesViewModel mylist = favoritesPopupData.DataContext as FavoritesViewModel;
            mylist.SelectedBookmarkChangedEvent += new EventHandler(fvm_SelectedBookmarkChangedEvent);

            popFav.Child = favoritesPopupData;
            popFav.PlacementTarget = favBtn;
            popFav.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            popFav.IsOpen = true;
            popFav.StaysOpen = false;
        }

        /// <summary>
        /// Navigates the selected tab to the bookmark chosen in the open popup, then closes the
        /// popup.
        /// </summary>
        void fvm_SelectedBookmarkChangedEvent(object sender, EventArgs e)
        {
            FavoritesViewModel mylist = favoritesPopupData.DataContext as FavoritesViewModel;

            System.Windows.Forms.WebBrowser browser = GetCurrentWebBrowser();
            browser.Navigate(mylist.SelectedBookmark.Url);
            popFav.IsOpen = false;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.WebBrowser browser = GetCurrentWebBrowser();

            // Exceptions from the browser call are caught and their message appended to
            // errorMessage, so the click never propagates an error.
            try
            {
                browser.GoBack();
            }
            catch (Exception g)
            {
                errorMessage += g.Message;
            }
        }

        private void btnForward_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.WebBrowser browser = GetCurrentWebBrowser();

            try
            {
                browser.GoForward();
            }
            catch (Exception g)
            {
                errorMessage += g.Message;
            }
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.WebBrowser browser = GetCurrentWebBrowser();

            try
            {
                browser.Refresh();
            }
            catch (Exception g)
            {
                errorMessage += g.Message;
            }
        }

        private void btnHome_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.WebBrowser browser = GetCurrentWebBrowser();

            XmlDocument xmldoc = new XmlDocument();
            // The same file that Add Favorite writes and the Favorites list reads.
            xmldoc.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Welrelia\\HomeAutomation\\Favorites.xml");
            XmlNodeList homepage = xmldoc.SelectNodes("favorites/homepage");

            string name;

            string homeUrl = "about:blank";

            XmlAttributeCollection attrColl;

            // If several homepage elements exist, the last one wins; with none, the tab goes to
            // about:blank. Each element must carry both name and url attributes.
            foreach (XmlNode childNode in homepage)
            {
                attrColl = childNode.Attributes;

                name = attrColl["name"].Value.ToString();
                homeUrl = attrColl["url"].Value.ToString();
            }

            browser.Navigate(homeUrl);
        }

        /// <summary>
        /// Appends a bookmark for the current page to the favourites file in the user's
        /// application-data folder, first creating the file with a single homepage entry if it does
        /// not exist.
        /// </summary>
        private void btnAddFavorite_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.WebBrowser browser = GetCurrentWebBrowser();

            try
            {
                XmlDocument xmlFavoritesDoc = new XmlDocument();

                string strFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

                if (System.IO.File.Exists(strFilePath + "\\Welrelia\\HomeAutomation\\Favorites.xml") == true)
                {
                    xmlFavoritesDoc.Load(strFilePath + "\\Welrelia\\HomeAutomation\\Favorites.xml");
                }
                else
                {
                    XmlDocument tempFavFile = new XmlDocument();
                    string favoriteData = "<?xml version=\"1.0\" encoding=\"utf-8\"?><favorites><homepage name=\"homepage\" url=\"www.welrelia.example\" /></favorites>";
                    tempFavFile.LoadXml(favoriteData);
                    System.IO.Directory.CreateDirectory(strFilePath + "\\Welrelia\\HomeAutomation");
                    tempFavFile.Save(strFilePath + "\\Welrelia\\HomeAutomation\\Favorites.xml");

                    xmlFavoritesDoc.Load(strFilePath + "\\Welrelia\\HomeAutomation\\Favorites.xml");
                }

                XmlElement newBookmark = xmlFavoritesDoc.CreateElement("bookmark");
                XmlAttribute attName = xmlFavoritesDoc.CreateAttribute("name");
                string title = browser.Document.Title;
                // Titles are capped at 50 characters: an 80-character title keeps only its first
                // 50.
                if (title.Length > 50)
                {
                    title = title.Substring(0, 50);
                }
                attName.Value = title;
                newBookmark.SetAttributeNode(attName);
                XmlAttribute attUrl = xmlFavoritesDoc.CreateAttribute("url");
                // The stored URL is the address box text, which Browser_Navigated keeps in step
                // with the last navigation.
                attUrl.Value = textBox.Text;
                newBookmark.SetAttributeNode(attUrl);

                // Inserting after the root's last child makes the new bookmark the final element,
                // after the homepage and any earlier bookmarks.
                xmlFavoritesDoc.DocumentElement.InsertAfter(newBookmark, xmlFavoritesDoc.DocumentElement.LastChild);

                // FileMode.Truncate needs an existing file, which the steps above guarantee, and
                // empties it before the whole document is written back.
                using (System.IO.FileStream fs = new System.IO.FileStream(strFilePath + "\\Welrelia\\HomeAutomation\\Favorites.xml", System.IO.FileMode.Truncate, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
                {
                    xmlFavoritesDoc.Save(fs);
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, building or saving is shown in a message box instead
                // of propagating.
                System.Windows.Forms.MessageBox.Show("Could not add your bookmark. " + ex.Message.ToString());
            }
        }

    }
}
