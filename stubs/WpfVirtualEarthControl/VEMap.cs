/*
 * Plain stand-in for the online map control VEMap of assembly WpfVirtualEarthControl. It draws no map: it shows
 * the view's center, zoom and pushpins as text. MapLoaded fires once the control is loaded; SetCenterAndZoom
 * moves the view and fires ViewChanged. FindCity needs the online geocoder, so it only notes the name asked for.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Media;

namespace WpfVirtualEarthControl
{
    public class VEMap : Border
    {
        private TextBlock mText = new TextBlock();
        private List<string> mPins = new List<string>();
        private VELatLong mCenter = new VELatLong(0, 0);
        private int mZoom = 1;
        private string mCity;

        public event EventHandler MapLoaded;
        public event EventHandler ViewChanged;

        public VEMap()
        {
            BorderBrush = Brushes.Gray;
            BorderThickness = new System.Windows.Thickness(1);
            Child = mText;
            Loaded += (sender, e) =>
            {
                if (IsMapLoaded)
                    return;
                IsMapLoaded = true;
                Show();
                MapLoaded?.Invoke(this, EventArgs.Empty);
            };
        }

        public bool IsMapLoaded { get; private set; }

        public void FindCity(string city)
        {
            mCity = city;
            Show();
        }

        public void SetCenterAndZoom(double latitude, double longitude, int zoom)
        {
            mCenter = new VELatLong(latitude, longitude);
            mZoom = zoom;
            Show();
            ViewChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gives only the center last passed to SetCenterAndZoom (0, 0 before any call). Nothing is
        /// drawn to drag, so the user cannot move the view, unlike the online control, whose center
        /// follows the user's panning.
        /// </summary>
        public VELatLong GetCenter()
        {
            return mCenter;
        }

        public void DeleteAllShapes()
        {
            mPins.Clear();
            Show();
        }

        public void AddPushpin(double latitude, double longitude, string title, string description)
        {
            mPins.Add(string.Format(CultureInfo.InvariantCulture, "{0} ({1:F3}, {2:F3}): {3}", title, latitude, longitude, description));
            Show();
        }

        private void Show()
        {
            string text = string.Format(CultureInfo.InvariantCulture, "Map (offline): center {0:F3}, {1:F3}, zoom {2}",
                mCenter.Latitude, mCenter.Longitude, mZoom);
            if (mCity != null)
                text += "\nCity search needs the online map: " + mCity;
            foreach (string pin in mPins)
                text += "\n" + pin;
            mText.Text = text;
        }
    }

    public class VELatLong
    {
        public VELatLong(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
