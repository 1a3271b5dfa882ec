/*
 * Plain stand-in for the chart library Swordfish.WPF.Charts (XYLineChart, ChartPrimitive). X is seconds from the
 * start of setTimeRange, Y the value; lists of named values (Values) lie at index * ValueSpacing. The first
 * primitive is the editable line: it is drawn as steps, each value held until the next point and the last one
 * until EndValue. The mouse position, snapped to whole minutes (and to a named value), is ActualCoordinate;
 * within a few pixels of a point it is that point and IsLocked is set. InsertPoint/RemovePoint edit the first
 * line and set IsChanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Swordfish.WPF.Charts
{
    public class ChartPrimitive
    {
        public ChartPrimitive()
        {
            Points = new List<Point>();
        }

        public bool Filled { get; set; }
        public double EndValue { get; set; }
        public List<Point> Points { get; private set; }

        public void AddPoint(double x, double y)
        {
            Points.Add(new Point(x, y));
        }
    }

    public class XYLineChart : FrameworkElement
    {
        private const double mLockDistance = 5;
        private DateTime mStart;
        private double mRange = 86400;

        public XYLineChart()
        {
            Values = new List<string>();
            Primitives = new List<ChartPrimitive>();
            ValueSpacing = 1;
            YMax = double.NaN;
            MinHeight = 60;
        }

        public string YAxisLabel { get; set; }
        public List<string> Values { get; private set; }
        public double YMin { get; set; }
        /// <summary>NaN: the highest point sets the top.</summary>
        public double YMax { get; set; }
        public double ValueSpacing { get; set; }
        public bool IsChanged { get; set; }
        public bool IsLocked { get; private set; }
        public Point ActualCoordinate { get; private set; }
        public List<ChartPrimitive> Primitives { get; private set; }

        public void setTimeRange(DateTime start, DateTime end)
        {
            mStart = start;
            mRange = (end - start).TotalSeconds;
        }

        public DateTime FromPointSeconds(double seconds)
        {
            return mStart.AddSeconds(seconds);
        }

        public void RedrawPlotLines()
        {
            InvalidateVisual();
        }

        /// <returns>the index of p in the first line, -1 when it is not there</returns>
        public int GetIndex(Point p)
        {
            return Primitives.Count > 0 ? Primitives[0].Points.IndexOf(p) : -1;
        }

        /// <returns>the point of the first line nearest to x (NaN, NaN when the line is empty)</returns>
        public Point GetPoint(double x, double y)
        {
            if (Primitives.Count == 0 || Primitives[0].Points.Count == 0)
                return new Point(double.NaN, double.NaN);
            return Primitives[0].Points.OrderBy(p => Math.Abs(p.X - x)).First();
        }

        public void InsertPoint(Point p)
        {
            if (Primitives.Count == 0)
                Primitives.Add(new ChartPrimitive() { Filled = true, EndValue = mRange - 1 });
            List<Point> points = Primitives[0].Points;
            int i = 0;
            while (i < points.Count && points[i].X <= p.X)
                i++;
            points.Insert(i, p);
            IsChanged = true;
            InvalidateVisual();
        }

        public void RemovePoint(Point p)
        {
            if (Primitives.Count > 0 && Primitives[0].Points.Remove(p))
            {
                IsChanged = true;
                InvalidateVisual();
            }
        }

        private double Top()
        {
            if (Values.Count > 0)
                return Math.Max(1, Values.Count - 1) * ValueSpacing;
            if (!double.IsNaN(YMax))
                return YMax;
            double top = YMin + 1;
            foreach (ChartPrimitive cp in Primitives)
                foreach (Point p in cp.Points)
                    top = Math.Max(top, p.Y);
            return top;
        }

        private Point ToScreen(Point p)
        {
            double h = Math.Max(1, ActualHeight), top = Top();
            return new Point(p.X / mRange * ActualWidth, h - (p.Y - YMin) / (top - YMin) * h);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point pos = e.GetPosition(this);
            double top = Top();
            double x = Math.Round(pos.X / Math.Max(1, ActualWidth) * mRange / 60) * 60;
            double y = YMin + (1 - pos.Y / Math.Max(1, ActualHeight)) * (top - YMin);
            if (Values.Count > 0)
                y = Math.Round(y / ValueSpacing) * ValueSpacing;
            ActualCoordinate = new Point(Math.Max(0, Math.Min(mRange - 60, x)), Math.Max(YMin, Math.Min(top, y)));
            IsLocked = false;
            if (Primitives.Count > 0)
            {
                foreach (Point p in Primitives[0].Points)
                {
                    if ((ToScreen(p) - pos).Length <= mLockDistance)
                    {
                        ActualCoordinate = p;
                        IsLocked = true;
                        break;
                    }
                }
            }
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Brushes.White, new Pen(Brushes.Gray, 1), new Rect(0, 0, ActualWidth, ActualHeight));
            double dip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            for (int i = 0; i < Values.Count; i++)
                dc.DrawText(Text(Values[i], Brushes.Gray, dip), ToScreen(new Point(0, i * ValueSpacing)) + new Vector(2, -14));
            foreach (ChartPrimitive cp in Primitives)
            {
                if (cp.Points.Count == 0)
                    continue;
                StreamGeometry g = new StreamGeometry();
                using (StreamGeometryContext c = g.Open())
                {
                    List<Point> steps = new List<Point>();
                    for (int i = 0; i < cp.Points.Count; i++)
                    {
                        double end = i + 1 < cp.Points.Count ? cp.Points[i + 1].X : cp.EndValue;
                        steps.Add(ToScreen(cp.Points[i]));
                        steps.Add(ToScreen(new Point(end, cp.Points[i].Y)));
                    }
                    if (cp.Filled)
                    {
                        steps.Add(ToScreen(new Point(cp.EndValue, YMin)));
                        steps.Add(ToScreen(new Point(cp.Points[0].X, YMin)));
                    }
                    c.BeginFigure(steps[0], cp.Filled, cp.Filled);
                    c.PolyLineTo(steps.Skip(1).ToList(), true, false);
                }
                dc.DrawGeometry(cp.Filled ? Brushes.LightSteelBlue : null, new Pen(Brushes.SteelBlue, 1.5), g);
                foreach (Point p in cp.Points)
                    dc.DrawEllipse(Brushes.SteelBlue, null, ToScreen(p), 3, 3);
            }
            if (YAxisLabel != null)
                dc.DrawText(Text(YAxisLabel, Brushes.Black, dip), new Point(4, 2));
        }

        private static FormattedText Text(string s, Brush brush, double dip)
        {
            return new FormattedText(s, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"), 11, brush, dip);
        }
    }
}
