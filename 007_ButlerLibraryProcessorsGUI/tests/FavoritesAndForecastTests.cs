/*
 * Each test builds a view model directly and feeds it data, either XML through an in-memory stream
 * or property assignments. It then asserts on the resulting collection, event count or order of
 * change notifications.
 */
extern alias gui;

using System.Collections.Generic;
using System.IO;
using System.Text;
using Butler.Library.WSContracts.Forecast;
using gui::Butler.Library.Processors.GUI.Forecast_GUI;
using gui::Butler.Library.Processors.GUI.WebBrowser_GUI;
using NUnit.Framework;

namespace Butler.Library.GUI.Tests
{
    /// <summary>
    /// The WPF-free models behind the web browser's favourites and the forecast panel, taken from the built
    /// Butler.Library.GUI assembly.
    /// </summary>
    [TestFixture]
    public class FavoritesAndForecastTests
    {
        /// <summary>
        /// Wraps the text as UTF-8 bytes in a new MemoryStream, so each LoadFromXML call reads its
        /// own stream from the start.
        /// </summary>
        static Stream Xml(string s) { return new MemoryStream(Encoding.UTF8.GetBytes(s)); }

        [Test]
        public void FavoritesLoadBookmarksAndReplaceThemOnReload()
        {
            FavoritesViewModel favs = new FavoritesViewModel();
            // Only the two bookmark elements are counted, in document order; the homepage element
            // does not join Bookmarks.
            favs.LoadFromXML(Xml("<favorites><homepage name=\"home\" url=\"h\" /><bookmark name=\"A\" url=\"http://a/\" />"
                + "<bookmark name=\"B\" url=\"http://b/\" /></favorites>"));
            Assert.AreEqual(2, favs.Bookmarks.Count);
            Assert.AreEqual("B", favs.Bookmarks[1].Name);
            Assert.AreEqual("http://b/", favs.Bookmarks[1].Url);

            // A second load replaces the list rather than appending to it, which would otherwise
            // give three bookmarks.
            favs.LoadFromXML(Xml("<favorites><bookmark name=\"C\" url=\"http://c/\" /></favorites>"));
            Assert.AreEqual(1, favs.Bookmarks.Count);
            Assert.AreEqual("C", favs.Bookmarks[0].Name);
        }

        [Test]
        public void ChoosingABookmarkRaisesTheSelectionEventOnce()
        {
            FavoritesViewModel favs = new FavoritesViewModel();
            favs.LoadFromXML(Xml("<favorites><bookmark name=\"A\" url=\"http://a/\" /></favorites>"));
            int raised = 0;
            favs.SelectedBookmarkChangedEvent += (s, e) => raised++;

            favs.SelectedBookmark = favs.Bookmarks[0];
            // Setting the same bookmark again must not raise the event a second time.
            favs.SelectedBookmark = favs.Bookmarks[0];

            Assert.AreEqual(1, raised);
            Assert.AreEqual("http://a/", favs.SelectedBookmark.Url);
        }

        [Test]
        public void ForecastGUIDataNotifiesItsBindings()
        {
            ForecastGUIData data = new ForecastGUIData();
            List<string> names = new List<string>();
            data.PropertyChanged += (s, e) => names.Add(e.PropertyName);

            ForecastData forecast = new ForecastData();
            forecast.WeatherStationGeoData.Name = "Station";
            data.ForecastData = forecast;
            data.NumberOfDays = 3;
            data.NumberOfDays = 3;
            data.Editable = true;

            // Expected order: ForecastData and IsGeoDataAvailable from the one assignment, a
            // single NumberOfDays despite two equal sets, then Editable.
            CollectionAssert.AreEqual(new[] { "ForecastData", "IsGeoDataAvailable", "NumberOfDays", "Editable" }, names);
            Assert.IsTrue(data.IsGeoDataAvailable);
            // With the station named above, IsGeoDataAvailable is true, while a fresh instance
            // reports false.
            Assert.IsFalse(new ForecastGUIData().IsGeoDataAvailable);
        }
    }
}
