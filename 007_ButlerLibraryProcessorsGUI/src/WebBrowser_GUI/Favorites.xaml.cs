/*
 * Shows saved bookmarks. On construction it builds a FavoritesViewModel, fills it from an XML file
 * under the user's application-data folder when that file exists, and makes it the control's
 * DataContext. Bookmark is an immutable name/URL pair.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.IO;
using System.Xml.Serialization;

namespace Butler.Library.Processors.GUI.WebBrowser_GUI
{
    /// <summary>
    /// Interaktionslogik für Favorites.xaml
    /// </summary>
    public partial class Favorites : UserControl
    {
        public Favorites()
        {
            InitializeComponent();

            LoadFavorites();
        }

        void LoadFavorites()
        {
            FavoritesViewModel favs = new FavoritesViewModel();
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // A missing file is not an error; the view model then stays as newly constructed.
            if (File.Exists(path + @"\Welrelia\HomeAutomation\Favorites.xml"))
            {
                using (FileStream stream = new FileStream(path + @"\Welrelia\HomeAutomation\Favorites.xml", FileMode.Open, FileAccess.Read))
                {
                    favs.LoadFromXML(stream);
                }
            }
            // Set in both branches, so bindings always have a source.
            DataContext = favs;
        }
    }

    public class Bookmark
    {
        string _name;
        string _url;

        public Bookmark(string name, string url)
        {
            _name = name;
            _url = url;
        }

        public string Name { get { return _name; } }
        public string Url { get { return _url; } }
    }
}
