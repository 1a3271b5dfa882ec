/*
 * Keeps a list of bookmarks read from an XML stream, plus one selected bookmark. The list is shown
 * to callers only through a read-only wrapper. Assigning a different selection raises
 * PropertyChanged first and then SelectedBookmarkChangedEvent. Loading replaces the whole list.
 */
using System;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Butler.Library.Processors.GUI.WebBrowser_GUI
{
    /// <summary>
    /// Logic to contol favorites
    /// </summary>
    public class FavoritesViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<Bookmark> _bookmarks;
        /// <summary>
        /// This wrapper is built once over _bookmarks, so later adds and clears show through it and
        /// reach bound views, while outside code cannot change the list.
        /// </summary>
        private ReadOnlyObservableCollection<Bookmark> _readonlyBookmarks;

        private Bookmark _selectedBookmark;

        public FavoritesViewModel()
        {
            _bookmarks = new ObservableCollection<Bookmark>();
            _readonlyBookmarks = new ReadOnlyObservableCollection<Bookmark>(_bookmarks);
        }

        public event EventHandler SelectedBookmarkChangedEvent;

        public Bookmark SelectedBookmark
        {
            get
            {
                return _selectedBookmark;
            }
            set
            {
                // Assigning the current value again raises neither notification.
                if (_selectedBookmark != value)
                {
                    _selectedBookmark = value;
                    OnPropertyChanged("SelectedBookmark");

                    OnSelectedBookmarkChangedEvent(EventArgs.Empty);
                }
            }
        }

        public ReadOnlyObservableCollection<Bookmark> Bookmarks
        {
            get { return _readonlyBookmarks; }
        }

        /// <summary>
        /// The list is cleared before parsing, so a failure partway through leaves only the
        /// bookmarks read so far. A bookmark node without a name or url attribute makes the indexer
        /// return null, and the loop then throws.
        /// </summary>
        public void LoadFromXML(System.IO.Stream xmlStream)
        {
            //Clear the bookmarks
            _bookmarks.Clear();

            System.Xml.XmlDocument rssXmlDoc = new System.Xml.XmlDocument();
            // With no resolver, external resources named in the document are not fetched.
            rssXmlDoc.XmlResolver = null;
            rssXmlDoc.Load(xmlStream);

            // Matches each bookmark element directly under a root favorites element, in document
            // order.
            XmlNodeList favNodes = rssXmlDoc.SelectNodes("favorites/bookmark");
            foreach (XmlNode node in favNodes)
            {
                XmlAttributeCollection xmlAttCollection = node.Attributes;
                string name = xmlAttCollection["name"].Value.ToString();
                string url = xmlAttCollection["url"].Value.ToString();
                Bookmark bookmark = new Bookmark(name, url);
                _bookmarks.Add(bookmark);
            }
            xmlStream.Close();
        }


        private void OnSelectedBookmarkChangedEvent(System.EventArgs e)
        {
            if (SelectedBookmarkChangedEvent != null)
                SelectedBookmarkChangedEvent(this, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        //NotifyPropertyChanged
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
