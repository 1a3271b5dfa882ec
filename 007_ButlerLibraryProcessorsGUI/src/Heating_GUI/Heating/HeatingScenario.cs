/*
 * Holds one day's heating plan as an ordered list of HeatingInterval objects, plus a Period and an
 * Active flag, and keeps neighbouring intervals consistent as they change. The intervals live in a
 * private ObservableCollection that is exposed only through a read-only wrapper. Changes therefore
 * go through AddInterval, InsertIntervalAt, RemoveIntervalAt and RemoveInterval, which attach or
 * detach interval_PropertyChanged. When an interval's Start, End or Temperature changes, that
 * handler calls RefreshIntervals to trim, extend, insert or drop neighbours, and then raises a
 * change for Instance. Times also map onto 96 quarter-hour IntervalDivision cells, which
 * RefreshSubIntervals colours for display; each of these changes runs it before raising Instance,
 * so the grid's cell converters read the new cells.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Media;

namespace Butler.Library.Processors.GUI.Heating_GUI.Heating
{
    /// <summary>
    /// HeatingScenario contains <see cref="HeatingInterval"/>(s) and <see cref="HeatingPeriod"/>
    /// </summary>
    [Serializable]
    public class HeatingScenario : HeatingBase
    {
        /// <summary>
        /// One cell per quarter hour of the day, filled by InitializeSubIntervals; the list itself
        /// is created only in the constructor.
        /// </summary>
        public List<IntervalDivision> SubIntervals { get; private set; }
        
        public HeatingScenario()
        {
            // Instance returns the scenario itself, and each mutation raises a change for
            // Instance, so listeners bound to it treat the whole scenario as changed.
            this.Instance = this;
            OnPropertyChanged("Instance");
            SubIntervals = new List<IntervalDivision>();
            this.InitializeSubIntervals();
            _intervals = new ObservableCollection<HeatingInterval>();
            // The read-only wrapper is built over _intervals itself, so it reflects every later
            // change without being rebuilt.
            _readonlyIntervals = new ReadOnlyObservableCollection<HeatingInterval>(_intervals);
            _period = new HeatingPeriod();            
            _active = false;
        }

        #region Members

        private bool _active;
        private HeatingPeriod _period;
        private ObservableCollection<HeatingInterval> _intervals;
        private ReadOnlyObservableCollection<HeatingInterval> _readonlyIntervals;
        
        #endregion

        #region Interface

        public HeatingScenario Instance { get; private set; }

        /// <summary>
        /// <para>Returns or sets the <see cref="HeatingPeriod"/></para>
        /// </summary>
        public HeatingPeriod Period
        {
            get
            {
                return this._period;
            }
            // Unlike Active, setting Period raises no change notification.
            set
            {
                this._period = value;
            }
        }

        /// <summary>
        /// <para>Returns or sets a <see cref="Boolean"/> indicating</para>
        /// <para>if this scenario is active.</para>
        /// </summary>
        public bool Active
        {
            get
            {
                return this._active;
            }
            set
            {
                this._active = value;
                OnPropertyChanged("Active");
            }
        }

        /// <summary>
        /// <para>Returns read only collection of <see cref="HeatingInterval"/>s.</para>
        /// </summary>
        public ReadOnlyObservableCollection<HeatingInterval> Intervals
        {
            get
            {
                return this._readonlyIntervals;
            }
        }

        /// <summary>
        /// <para>Gets the index of interval, which will contain the TimeSpan</para>
        /// </summary>
        /// <param name="ts"><see cref="TimeSpan"/></param>
        /// <returns></returns>
        private int GetIntervalIndex(System.TimeSpan ts)
        {
            // Returns the first interval whose Start and End both enclose ts, ends inclusive, so a
            // shared boundary time matches the earlier interval. The scan stops before the last
            // interval, and 0 is returned when nothing matches.
            for (int i = 0; i < Intervals.Count - 1; i++)
            {                
                if (TimeSpan.Compare(Intervals[i].Start, ts) <= 0 && 
                    TimeSpan.Compare(Intervals[i].End,ts) >= 0)
                {                   
                    return i;
                }                
            }
            return 0;
        }

        /// <summary>
        /// Repairs the neighbours of an interval whose Start, End or Temperature has just changed.
        /// The cases are tried in order, each call applies at most one repair and returns, and a
        /// case that does not apply falls through to the next.
        /// </summary>
        private void RefreshIntervals(HeatingInterval interval)
        {
            HeatingScenario scen = this;
            // The changed interval is located by reference; if it is no longer in the list,
            // nothing happens.
            for (int i = 0; i < scen.Intervals.Count; i++)
            {
                if (scen.Intervals[i] == interval)
                {
                    #region endEquals
                    // When the next interval ends at the same time as the changed one, it is
                    // treated as covered and removed.
                    if (i < scen.Intervals.Count - 1 && TimeSpan.Compare(scen.Intervals[i + 1].End, interval.End) == 0)
                    {
                        scen.RemoveIntervalAt(i + 1);
                        return;
                    }
                    #endregion
                    #region currentEqualsPrevious
                    else if (i > 0 && TimeSpan.Compare(scen.Intervals[i - 1].Start, interval.Start) == 0)
                    {
                        // Likewise, a previous interval that starts at the same time as the
                        // changed one is treated as covered and removed.
                        scen.RemoveIntervalAt(i - 1);
                        return;
                    }
                    #endregion
                    #region firstCurrent
                    //behaviour regarding the first interval
                    else if (TimeSpan.Compare(scen.Intervals[0].Start, scen.Intervals[0].End) == 0)
                    {
                        //behaviour regarding the second interval
                        if (i == 1 && TimeSpan.Compare(scen.Intervals[i - 1].End, interval.Start) < 0)
                        {
                            // Applies when the first interval is a zero-length marker (Start
                            // equals End) and the changed interval is second and starts after the
                            // marker ends. The gap from 00:00 to its start is then filled at index
                            // 1 with the last interval's temperature. If a marker exists but this
                            // test fails, the chain skips the next case and goes on to the
                            // last-interval checks.
                            HeatingInterval firstInterval = new HeatingInterval(new TimeSpan(0, 0, 0), interval.Start, scen.Intervals[scen.Intervals.Count - 1].Temperature);                            
                            scen.InsertIntervalAt(1, firstInterval);
                            return;
                        }
                    }
                    #endregion
                    else if (i == 0 && TimeSpan.Compare(scen.Intervals[i].Start, new TimeSpan(0, 0, 0)) > 0)
                    {
                        // A first interval that no longer starts at 00:00 gets a filler from 00:00
                        // to its start, with the last interval's temperature, plus a zero-length
                        // 00:00-00:00 marker. The inserts run in this order so the marker ends at
                        // index 0, the filler at 1 and the changed interval at 2.
                        HeatingInterval thirdInterval = new HeatingInterval(new TimeSpan(0, 0, 0), interval.Start, scen.Intervals[scen.Intervals.Count - 1].Temperature);
                        HeatingInterval nullInterval = new HeatingInterval(new TimeSpan(0, 0, 0), new TimeSpan(0, 0, 0), 0);
                        //necessary to two intervals
                        scen.InsertIntervalAt(0, thirdInterval);
                        scen.InsertIntervalAt(0, nullInterval);
                        return;
                    }
                    //behaviour regarding the last interval
                    if (i == scen.Intervals.Count - 1 && TimeSpan.Compare(scen.Intervals[i].End, new TimeSpan(23, 59, 59)) < 0)
                    {
                        // < last interval-----Current------23:59:50-23:59:59
                        HeatingInterval fourthInterval = new HeatingInterval(new TimeSpan(0, 0, 0), interval.End, scen.Intervals[scen.Intervals.Count - 1].Temperature);


                        //In addition,if the first interval is 0:00:00-0:00:00                       
                        if (TimeSpan.Compare(scen.Intervals[0].Start, scen.Intervals[0].End) == 0)
                        {
                            //>=2 interval -----Current---lastInterval----23:59:50-23:59:59
                            if (TimeSpan.Compare(scen.Intervals[i].End, scen.Intervals[1].End) < 0)
                            {
                                // Applies to a last interval ending before 23:59:59; the new
                                // interval runs from 00:00 to its End and takes the temperature of
                                // the last interval, which here is the changed one itself. With a
                                // marker present, the new interval goes after it only when the
                                // changed End is before the End at index 1; otherwise the method
                                // stops without a repair.
                                scen.InsertIntervalAt(1, fourthInterval);
                                return;
                            }
                            break;
                        }
                        else //firstInterval(0:00:00-x)-----Current---lastInterval----23:59:50-23:59:59
                        if (TimeSpan.Compare(scen.Intervals[i].End, scen.Intervals[0].End) < 0)
                        {
                            // Without a marker, when the changed End is before the first
                            // interval's End, the first interval's Start moves to that End and the
                            // new 00:00-to-End interval is placed in front of it.
                            scen.Intervals[0].Start = fourthInterval.End;
                            scen.InsertIntervalAt(0, fourthInterval);
                            return;
                        }
                    }
                    ////PREVIOUS INTERVAL END IS BIGGER THAN CURRENT INTERVAL START
                    if (i > 0 && TimeSpan.Compare(scen.Intervals[i - 1].End, interval.Start) > 0)
                    {                        
                        // Neighbour alignment for all other changes: a previous interval that
                        // overlaps the new Start is cut back to it. For example, with 06:00-12:00
                        // before a changed 10:00-18:00, the previous interval becomes 06:00-10:00.
                        scen.Intervals[i - 1].End = interval.Start;
                        return;
                    }
                    //NEXT INTERVAL START IS BIGGER THAN CURRENT INTERVAL END
                    else if (i < scen.Intervals.Count - 1 && TimeSpan.Compare(scen.Intervals[i + 1].Start, interval.End) > 0)
                    {
                        // A gap after the new End is closed by pulling the next interval's Start
                        // back to it. For example, if End moves from 17:00 to 16:00, a next
                        // interval starting at 17:00 now starts at 16:00.
                        scen.Intervals[i + 1].Start = interval.End;
                        return;
                    }
                    else if (i < scen.Intervals.Count - 1 && TimeSpan.Compare(scen.Intervals[i + 1].Start, interval.End) < 0)
                    {                        
                        // An overlap past the new End pushes the next interval's Start forward.
                        // For example, if End moves from 17:00 to 18:00, a 17:00-22:00 next
                        // interval becomes 18:00-22:00.
                        scen.Intervals[i + 1].Start = interval.End;
                        return;    
                    }
                    //PREVIOUS INTERVAL END IS SMALLER THAN CURRENT INTERVAL START
                    else if (i > 0 && TimeSpan.Compare(scen.Intervals[i - 1].End, interval.Start) < 0)
                    {
                        // A gap before the new Start is closed by extending the previous
                        // interval's End. Only one neighbour is adjusted per call, following the
                        // priority order of these four tests.
                        scen.Intervals[i - 1].End = interval.Start;
                        return;
                    }
                    // The interval was found but no case applied, so the search ends.
                    break;
                }
            }
        }

        //<summary>
        // <para>Adds the <see cref="HeatingInterval"/> and</para>
        // <para>subscribers to the PropertyChanged events of both <see cref="HeatingScenario"/></para>
        // <para> and <see cref="HeatingInterval"/></para>
        // </summary>
        //<param name="interval"><see cref="HeatingInterval"/></param>
        public void AddInterval(HeatingInterval interval)
        {           
            // AddNewInterval splits or wraps existing intervals; only when it reports no such
            // change is the interval appended at the end of the list. The handler is attached in
            // both cases.
            if (!AddNewInterval(interval))
                _intervals.Add(interval);
            
            interval.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
            RefreshSubIntervals();
            OnPropertyChanged("Instance");                 
        }

        public void RemoveIntervalAt(int index)
        {
            // The handler is detached while the interval can still be read at index. A new
            // delegate for the same target and method removes the one attached earlier.
            this._intervals[index].PropertyChanged -= new PropertyChangedEventHandler(interval_PropertyChanged);
            this._intervals.RemoveAt(index);
            RefreshSubIntervals();
            OnPropertyChanged("Instance");
        }

        public void InsertIntervalAt(int index, HeatingInterval ht)
        {            
            // Inserting does not run RefreshIntervals, so the neighbours are left as they are.
            this._intervals.Insert(index, ht);
            ht.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
            RefreshSubIntervals();
            OnPropertyChanged("Instance");
        }

        private bool AddNewInterval(HeatingInterval interval)
        {
            bool flag = false;
            Int32 firstIndex = 0;
            Int32 lastIndex = 0;

            //changes in heating scenario order
            int newStart = interval.Start.Hours * 4 + interval.Start.Minutes / 15;
            // Start and End become quarter-hour slot numbers, hours times four plus whole
            // quarters, e.g. 08:40 gives 32 + 2 = 34. Leftover minutes and seconds are dropped.
            int newEnd = interval.End.Hours * 4 + interval.End.Minutes / 15;
            
            //split to two parts if the specified interval causes a split in the interval A 
            for (int i = 0; i < _intervals.Count; i++)
            {
                int start = _intervals[i].Start.Hours * 4 + _intervals[i].Start.Minutes / 15;
                int end = _intervals[i].End.Hours * 4 + _intervals[i].End.Minutes / 15;

                // The first existing interval that strictly contains the new start slot is
                // replaced by its left part, from its own Start to the new Start. A start that
                // falls on a boundary slot splits nothing.
                if (newStart > start && newStart < end)
                {
                    HeatingInterval newInterval = new HeatingInterval(_intervals[i].Start, interval.Start, _intervals[i].Temperature);
                    newInterval.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
                    // When the same interval also strictly contains the new end slot, its right
                    // part and the new interval follow the left part.
                    bool endInside = newEnd > newStart && newEnd < end;
                    if (endInside)
                    {
                        HeatingInterval rightInterval = new HeatingInterval(interval.End, _intervals[i].End, _intervals[i].Temperature);
                        rightInterval.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
                        _intervals.Insert(i + 1, rightInterval);
                        _intervals.Insert(i + 1, interval);
                    }
                    _intervals.RemoveAt(i);
                    _intervals.Insert(i, newInterval);
                    if (endInside)
                        return true;
                    flag = true;
                    firstIndex = i;
                    break;
                }
            }

            //split to two parts if the specified interval causes a split in the interval A 
            for (int i = 0; i < _intervals.Count; i++)
            {
                int start = _intervals[i].Start.Hours * 4 + _intervals[i].Start.Minutes / 15;
                int end = _intervals[i].End.Hours * 4 + _intervals[i].End.Minutes / 15;

                // This second scan runs over the updated list and replaces the first interval that
                // strictly contains the new end slot with its right part, from the new End to its
                // own End.
                if (newEnd > start && newEnd < end)
                {
                    HeatingInterval newInterval = new HeatingInterval(interval.End, _intervals[i].End, _intervals[i].Temperature);
                    newInterval.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
                    _intervals.RemoveAt(i);
                    _intervals.Insert(i, newInterval);
                    lastIndex = i;
                    flag = true;
                    break;
                }
            }

            //when the interval past from end of day to the beginning of next day
            if (newStart > newEnd)
            {               
                // A start slot after the end slot means the interval crosses midnight. For
                // example, 22:00-06:00 (88 > 24) is stored as 00:00-06:00 at the front and
                // 22:00-23:59:50 at the back, both with the new temperature.
                HeatingInterval leftPart = new HeatingInterval(interval.Start, new TimeSpan(23, 59, 50), interval.Temperature);
                HeatingInterval rightPart = new HeatingInterval(new TimeSpan(0, 0, 0), interval.End, interval.Temperature);                

                rightPart.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
                leftPart.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
                _intervals.Insert(0, rightPart);
                _intervals.Insert(_intervals.Count, leftPart);

                flag = true;
            }

            //interval start needs to reset
            int biggerIndex = firstIndex > lastIndex ? firstIndex : lastIndex;
            // Index 0 stands both for no split found and for a split at the first interval.
            int smallerIndex = firstIndex < lastIndex ? firstIndex : lastIndex;

            // When both ends split different intervals, the intervals strictly between them are
            // removed, e.g. splits at 1 and 4 remove indexes 2 and 3.
            if (firstIndex != 0 && lastIndex != 0 && firstIndex != lastIndex)
                RemoveIntervals(smallerIndex + 1, biggerIndex - 1);

            // If only the start split is recorded, the last interval is removed unless it is that
            // split; if only the end split is recorded, the first one is.
            if (firstIndex != 0 && lastIndex == 0 && firstIndex != _intervals.Count - 1)
                RemoveIntervals(_intervals.Count - 1, _intervals.Count - 1);

            if (firstIndex == 0 && lastIndex != 0)
                RemoveIntervals(0, 0);                       

            // A split interval is stored in Start order, after the parts that begin before it.
            if (flag && newStart <= newEnd)
            {
                int position = 0;
                while (position < _intervals.Count && TimeSpan.Compare(_intervals[position].Start, interval.Start) < 0)
                    position++;
                _intervals.Insert(position, interval);
            }

            return flag;
        }

        private void RemoveIntervals(int start, int end)
        {
            // Removes end - start + 1 items, always at index start, because each removal shifts
            // the rest down. For example, (2, 3) removes the items that were at 2 and 3, and an
            // end below start removes nothing.
            for (int i = start; i <= end; i++)
            {
                _intervals.RemoveAt(start);
            }
        }

        void interval_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any of these three changes runs RefreshIntervals for the sender, which is a
            // HeatingInterval because only intervals are subscribed here, recolours the cells and
            // then raises a change for Instance.
            switch (e.PropertyName)
            {
                case "Start":
                case "End":
                case "Temperature":                    
                    RefreshIntervals((HeatingInterval)sender);
                    RefreshSubIntervals();
                    OnPropertyChanged("Instance");                    
                    break;                    
            }
        }

        /// <summary>
        /// <para>Removes the <see cref="HeatingInterval"/> and</para>
        /// <para>removes the subscription to the PropertyChanged event of the <see cref="HeatingInterval"/></para>
        /// </summary>
        /// <param name="interval"></param>
        public void RemoveInterval(HeatingInterval interval)
        {
            this._intervals.Remove(interval);
            interval.PropertyChanged -= new PropertyChangedEventHandler(interval_PropertyChanged);
            RefreshSubIntervals();
            OnPropertyChanged("Instance");
        }

        #endregion

        private void InitializeSubIntervals()
        {
            SubIntervals.Clear();
            // 96 cells cover the day: 24 hours times 4 quarters.
            for (int i = 0; i < 96; i++)
            {
                IntervalDivision id = new IntervalDivision();
                id.Background = new SolidColorBrush(System.Windows.Media.Colors.White);
                id.Text = "";
                SubIntervals.Add(id);
            }
        }

        private void RefreshSubIntervals()
        {            
            // Every cell is first reset to white with empty text. Two shared brushes then
            // alternate between consecutive intervals (red, blue, red), so adjacent intervals stay
            // distinguishable.
            SolidColorBrush first = new SolidColorBrush(Colors.Red);
            SolidColorBrush second = new SolidColorBrush(Colors.Blue);
            SolidColorBrush current = first;            

            foreach (IntervalDivision id in SubIntervals)
            {                
                id.Background = new SolidColorBrush(Colors.White);
                id.Text = "";
            }            

            foreach (HeatingInterval hi in _intervals)
            {
                List<IntervalDivision> list = GetIntervalDivisionsForHeatingInterval(hi);
                
                if (list.Count > 0)
                {
                    // Only the first cell of an interval shows its temperature.
                    list[0].Text = hi.Temperature.ToString();
                }

                foreach (IntervalDivision id in list)
                {
                    id.Background = current;
                }
                // The colour flips even for an interval that covers no cells, such as a
                // zero-length 00:00-00:00 marker.
                current = current == first ? second : first;
            }
            
        }

        private List<IntervalDivision> GetIntervalDivisionsForHeatingInterval(HeatingInterval interval)
        {
            // Cells run from the start slot up to, but not including, the end slot; e.g.
            // 06:00-08:30 gives slots 24 to 33, and an End not after Start gives an empty list.
            int intervalDivisionStart = interval.Start.Hours * 4 + interval.Start.Minutes / 15;
            int intervalDivisionEnd = interval.End.Hours * 4 + interval.End.Minutes / 15;

            List<IntervalDivision> list = new List<IntervalDivision>();            

            for (int i = intervalDivisionStart; i < intervalDivisionEnd; i++)
            {
                list.Add(this.SubIntervals[i]);
            }

            return list;
        }
    }

    /// <summary>
    /// One quarter-hour display cell. Each setter raises a change only when the value differs,
    /// comparing brushes by reference and text by string value.
    /// </summary>
    public class IntervalDivision : HeatingBase
    {
        private SolidColorBrush _background;
        private String _text;

        public SolidColorBrush Background
        {
            get
            {
                return _background;
            }
            set
            {
                if (_background != value)
                {
                    _background = value;
                    OnPropertyChanged("Background");
                }
            }                
        }

        public String Text
        {
            get
            {
                return _text;
            }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    OnPropertyChanged("Text");
                }
            }
        }
    }
}
