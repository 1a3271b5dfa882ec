/*
 * Holds one day's schedule as an ordered list of intervals, each with a value, and keeps that list
 * joined up as intervals are added, split, deleted or edited. Every interval in the list should
 * carry interval_PropertyChanged, so that a change to its Start, End or Value runs
 * RefreshIntervals. RefreshIntervals then trims or removes the neighbouring intervals to match.
 * The add, split, delete and private insert/remove helpers raise "Instance", so observers redraw
 * after each structural change. Splitting and inserting compare times in quarter-hour slots (hours
 * × 4 + minutes / 15), so minutes below a quarter are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    /// <summary>
    /// Reference is kept out of XML by XmlIgnore, and Intervals has only a getter. Intervals loaded
    /// into the collection without AddInterval have no change handler until SetupIntervals runs.
    /// </summary>
    [Serializable]

    public class SchedulerScenario : SchedulerBase, ICloneable
    {
        private bool _presenceFlag;
        private SchedulerPeriod _period;
        /// <summary>
        /// Kept in time order, with each interval's End meeting the next one's Start.
        /// RefreshIntervals and DeleteInterval treat the entries at i-1 and i+1 as the time
        /// neighbours of the entry at i.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<SchedulerInterval> _intervals;
        private string _category;
        private object _reference;

        public SchedulerScenario()
        {
            _intervals = new System.Collections.ObjectModel.ObservableCollection<SchedulerInterval>();
            _period = new SchedulerPeriod();
            _presenceFlag = false;
        }

        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        public SchedulerPeriod Period
        {
            get { return _period; }
            set { _period = value; }
        }

        public bool Presence
        {
            get { return _presenceFlag; }
            set
            {
                _presenceFlag = value;
                OnPropertyChanged("Presence");
            }
        }

        /// <summary>
        /// Get-only. Changes should go through AddInterval, RemoveInterval or the helpers, because
        /// they attach or detach the change handler and a direct Add or Remove does neither.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<SchedulerInterval> Intervals
        {
            get { return _intervals; }
        }

        /// <summary>
        /// Raises "Reference" only when a different object is assigned.
        /// </summary>
        [XmlIgnore]
        public object Reference
        {
            get { return _reference; }
            set
            {
                if (value != _reference)
                {
                    _reference = value;
                    OnPropertyChanged("Reference");
                }
            }
        }

        /// <summary>
        /// Scans every interval except the last for the first one whose range includes ts, with
        /// both ends inclusive. It returns 0 when none matches, so a result of 0 does not prove a
        /// match.
        /// </summary>
        private int GetIntervalIndex(TimeSpan ts)
        {
            for (int i = 0; i < (Intervals.Count - 1); i++)
            {
                if ((TimeSpan.Compare(Intervals[i].Start, ts) <= 0) && (TimeSpan.Compare(Intervals[i].End, ts) >= 0)) return i;
            }
            return 0;
        }



        /// <summary>
        /// Finds the edited interval by reference, then moves or removes its neighbours so that
        /// they meet it edge to edge. Most branches stop after one adjustment.
        /// </summary>
        private void RefreshIntervals(SchedulerInterval interval)
        {
            for (int i = 0; i < this.Intervals.Count; i++)
            {
                if (this.Intervals[i] == interval)
                {
                    // remover o intervalo should no hay un intervalo adelante de el que tenga el mismo fin que el que estamos cambiando.
                    // ejemplo. tenemos intervalo 00:30 - 04:30 y el intervalo de 4:30 a 5:00 y cambiaron el intervalo de 00:30 a 00:35
                    // hay que remover el de hasta attras. Que quedaria 00:35 a 5:00
                    if ((i < this.Intervals.Count - 1) && (TimeSpan.Compare(this.Intervals[i + 1].End, interval.End) == 0))
                    {
                        this.RemoveIntervalAt(i + 1);
                        return;
                    }
                    // Starting two places ahead, looks for the first interval that begins at or
                    // before the new End. RemoveIntervals gets the range i+1 to j-1, and the
                    // interval then at j-1 is moved to start at the new End.
                    for (int j = i + 2; j < Intervals.Count; j++)
                    {
                        if (TimeSpan.Compare(this.Intervals[j].Start, interval.End) <= 0)
                        {
                            this.RemoveIntervals(i + 1, j - 1);
                            this.Intervals[j - 1].Start = interval.End;
                            break;
                        }
                        else if (TimeSpan.Compare(this.Intervals[i + 1].Start, interval.End) <= 0)
                        {
                            this.Intervals[i + 1].Start = interval.End;
                        }
                    }

                    // A previous interval with the same Start is now wholly covered by the edited
                    // one, so it is dropped.
                    if ((i > 0) && (TimeSpan.Compare(this.Intervals[i - 1].Start, interval.Start) == 0))
                    {
                        this.RemoveIntervalAt(i - 1);
                        return;
                    }
                    else if ((i > 0) && (TimeSpan.Compare(this.Intervals[i - 1].End, interval.Start) > 0))
                    {
                        // Example: the previous interval is 01:00–03:00 and the edited interval's
                        // Start moves from 03:00 to 02:30. The previous Start differs, its End
                        // 03:00 is later than 02:30, so its End becomes 02:30.
                        this.Intervals[i - 1].End = interval.Start;
                        return;
                    }
                    else if ((i < this.Intervals.Count - 1) && (TimeSpan.Compare(this.Intervals[i + 1].Start, interval.End) > 0))
                    {
                        // This branch and the next together make the following interval start
                        // exactly at the edited End, whether it began later (a gap) or earlier (an
                        // overlap).
                        this.Intervals[i + 1].Start = interval.End;
                        return;
                    }
                    else if ((i < this.Intervals.Count - 1) && (TimeSpan.Compare(this.Intervals[i + 1].Start, interval.End) < 0))
                    {
                        this.Intervals[i + 1].Start = interval.End;
                        return;
                    }
                    else if ((i > 0) && (TimeSpan.Compare(this.Intervals[i - 1].End, interval.Start) < 0))
                    {
                        // Closes a gap before the edited interval by extending the previous
                        // interval's End to the edited Start.
                        this.Intervals[i - 1].End = interval.Start;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The interval is appended only when InsertInterval reports that it changed nothing. The
        /// handler is attached in both cases.
        /// </summary>
        public void AddInterval(SchedulerInterval interval)
        {
            if (!InsertInterval(interval))
                _intervals.Add(interval);
            interval.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
            OnPropertyChanged("Instance");
        }

        /// <summary>
        /// Unlike DeleteInterval, this does not stretch a neighbour over the freed span, so a gap
        /// can remain.
        /// </summary>
        public void RemoveInterval(SchedulerInterval interval)
        {
            _intervals.Remove(interval);
            interval.PropertyChanged -= new PropertyChangedEventHandler(interval_PropertyChanged);
            OnPropertyChanged("Instance");
        }

        /// <summary>
        /// Returns the index of the first half, or 0 when si is null or not found. On success the
        /// only "Instance" notification comes from RemoveIntervalAt, before the two halves are
        /// inserted.
        /// </summary>
        public int SplitInterval(SchedulerInterval si)
        {
            if (si != null)
            {
                for (int i = 0; i < _intervals.Count; i++)
                {
                    if (si.Equals(_intervals[i]))
                    {
                        // Takes the midpoint in quarter-hour slots. For 08:00–09:30 the slots are
                        // 32 and 38, so avg = 70 / 2 = 35.
                        int avg = ((_intervals[i].Start.Hours * 4) + (_intervals[i].Start.Minutes / 15) + (_intervals[i].End.Hours * 4) + (_intervals[i].End.Minutes / 15)) / 2;
                        // (avg - (avg - avg % 4)) reduces to avg % 4, the quarter within the hour.
                        // For avg 35 this gives 8 hours and 3 × 15 = 45 minutes, so 08:45.
                        TimeSpan ts = new TimeSpan(avg / 4, (avg - (avg - avg % 4)) * 15, 0);

                        Object start = _intervals[i].Value;
                        SchedulerInterval so = new SchedulerInterval(_intervals[i].Start, ts, start);
                        so.IgnoreValue = si.IgnoreValue;
                        // The second half gets a clone of the value, so the two halves do not
                        // share one object. The first half keeps the original.
                        if (start != null)
                            start = (ICloneable)_intervals[i].Value.Clone();
                        SchedulerInterval si2 = new SchedulerInterval(ts, _intervals[i].End, start);
                        si2.IgnoreValue = false;
                        // Handlers are attached here by hand because the halves are inserted with
                        // _intervals.Insert, not InsertIntervalAt.
                        so.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
                        si2.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
                        RemoveIntervalAt(i);
                        _intervals.Insert(i, si2);
                        // Inserting si2 and then so at the same index leaves so first, so the
                        // halves stay in time order.
                        _intervals.Insert(i, so);
                        return i;
                    }
                }
            }
            OnPropertyChanged("Instance");

            return 0;
        }

        /// <summary>
        /// Returns the index of the interval that took over the deleted span, or -1 when si is not
        /// found or only one interval is left. The last remaining interval is never deleted.
        /// </summary>
        public int DeleteInterval(SchedulerInterval si)
        {
            int index = -1;
            if (_intervals.Count > 1)
            {
                for (int i = 0; i < _intervals.Count; i++)
                {
                    if (si.Equals(_intervals[i]))
                    {
                        // Not the last one: the next interval slides into index i and takes over
                        // the deleted Start. For example, 08:00–09:00 and 09:00–10:00 become
                        // 08:00–10:00 when the first is deleted.
                        if (i <= _intervals.Count - 2)
                        {
                            TimeSpan ts = _intervals[i].Start;
                            RemoveIntervalAt(i);
                            _intervals[i].Start = ts;
                            index = i;
                        }
                        else
                        {
                            // The last one: the previous interval is extended to the deleted End.
                            TimeSpan ts = _intervals[i].End;
                            RemoveIntervalAt(_intervals.Count - 1);
                            _intervals[i - 1].End = ts;
                            index = _intervals.Count - 1;
                        }

                        break;
                    }
                }
            }
            return index;
        }
        /// <summary>
        /// Passes this scenario to the shared SchedulerWorkspace for validation only when
        /// GroupWeekDaySetup returns true for its Category.
        /// </summary>
        public void WeekDaySetupValidation()
        {
            if (SchedulerWorkspace.Instance.GroupWeekDaySetup(Category))
                SchedulerWorkspace.Instance.WeekDaySetupValidation(this);
        }

        /// <summary>
        /// The handler is detached before removal, so a removed interval no longer drives
        /// RefreshIntervals.
        /// </summary>
        private void RemoveIntervalAt(int index)
        {
            _intervals[index].PropertyChanged -= new PropertyChangedEventHandler(interval_PropertyChanged);
            _intervals.RemoveAt(index);
            OnPropertyChanged("Instance");
        }

        private void InsertIntervalAt(int index, SchedulerInterval ht)
        {
            _intervals.Insert(index, ht);
            ht.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
            OnPropertyChanged("Instance");
        }

        /// <summary>
        /// Works in quarter-hour slots; for example, 09:45 is 9 × 4 + 45 / 15 = 39. Intervals that
        /// strictly contain the new Start or End are replaced through the collection directly, so
        /// the replacements get no change handler. Returns true if anything was changed.
        /// </summary>
        private bool InsertInterval(SchedulerInterval interval)
        {
            bool flag = false;
            int si = 0;
            int ei = 0;
            int s = interval.Start.Hours * 4 + interval.Start.Minutes / 15;
            int e = interval.End.Hours * 4 + interval.End.Minutes / 15;

            for (int i = 0; i < _intervals.Count; i++)
            {
                int x = _intervals[i].Start.Hours * 4 + _intervals[i].Start.Minutes / 15;
                int y = _intervals[i].End.Hours * 4 + _intervals[i].End.Minutes / 15;

                // The interval that contains the new Start is cut back to end at that Start and
                // keeps its Value. si records its index. When it also holds the new End, the new
                // interval and the rest of the old one, from the new End on, follow it.
                if ((s > x) && (s < y))
                {
                    SchedulerInterval si2 = new SchedulerInterval(_intervals[i].Start, interval.Start, _intervals[i].Value);
                    SchedulerInterval held = _intervals[i];
                    _intervals.RemoveAt(i);
                    _intervals.Insert(i, si2);
                    if ((e > s) && (e < y))
                    {
                        object rest = held.Value == null ? null : held.Value.Clone();
                        _intervals.Insert(i + 1, new SchedulerInterval(interval.End, held.End, rest));
                        _intervals.Insert(i + 1, interval);
                        return true;
                    }
                    flag = true;
                    si = i;
                    break;
                }

            }

            for (int i = 0; i < _intervals.Count; i++)
            {
                int x = _intervals[i].Start.Hours * 4 + _intervals[i].Start.Minutes / 15;
                int y = _intervals[i].End.Hours * 4 + _intervals[i].End.Minutes / 15;
                // The interval that contains the new End is cut to start at that End. ei records
                // its index.
                if ((e > x) && (e < y))
                {
                    SchedulerInterval siEnd = new SchedulerInterval(interval.End, _intervals[i].End, _intervals[i].Value);
                    _intervals.RemoveAt(i);
                    _intervals.Insert(i, siEnd);
                    ei = i;
                    flag = true;
                    break;
                }
            }

            // A Start slot later than the End slot means the interval runs past midnight. It is
            // added as two pieces: 00:00 to its End at the front, and its Start to 23:59:50 at the
            // back.
            if (s > e)
            {
                SchedulerInterval si2 = new SchedulerInterval(interval.Start, new TimeSpan(23, 59, 50), interval.Value);
                SchedulerInterval si3 = new SchedulerInterval(new TimeSpan(0, 0, 0), interval.End, interval.Value);
                _intervals.Insert(0, si3);
                _intervals.Insert(_intervals.Count, si2);
                flag = true;
            }

            // si and ei are the indexes of the trimmed intervals, but 0 also stands for "none
            // found", so a trim at index 0 is handled like no trim.
            int maxIndex = si > ei ? si : ei;
            int minIndex = si < ei ? si : ei;
            if (si != 0 && ei != 0 && si != ei)
                RemoveIntervals(minIndex + 1, maxIndex - 1);

            if (si != 0 && ei == 0)
                RemoveIntervals(_intervals.Count - 1, _intervals.Count - 1);

            if (si == 0 && ei != 0)
                RemoveIntervals(0, 0);

            return flag;
        }

        /// <summary>
        /// The range is inclusive at both ends. Each removal goes through RemoveIntervalAt, which
        /// detaches the handler and raises "Instance".
        /// </summary>
        private void RemoveIntervals(int start, int end)
        {
            for (int i = end; i >= start; i--)
            {
                RemoveIntervalAt(i);
            }
        }

        /// <summary>
        /// Detaching before attaching leaves exactly one handler on each interval, even if this is
        /// called more than once.
        /// </summary>
        public void SetupIntervals()
        {
            foreach (SchedulerInterval si in this.Intervals)
            {
                si.PropertyChanged -= new PropertyChangedEventHandler(interval_PropertyChanged);
                si.PropertyChanged += new PropertyChangedEventHandler(interval_PropertyChanged);
            }
        }

        private void interval_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names are ignored, so only edits to time or value adjust the
            // neighbours.
            switch (e.PropertyName)
            {
                case "Start":
                case "End":
                case "Value":
                    RefreshIntervals((SchedulerInterval)sender);
                    OnPropertyChanged("Instance");
                    break;
            }


        }
        #region ICloneable Members

        public object Clone()
        {
            SchedulerScenario result = new SchedulerScenario();
            result._presenceFlag = this.Presence;
            result._category = this.Category;
            result._period = (SchedulerPeriod)this.Period.Clone();
            SchedulerInterval si;
            foreach (SchedulerInterval element in this._intervals)
            {
                si = (SchedulerInterval)element.Clone();
                // Copies are added through AddInterval, so they are wired to the clone's handler
                // rather than this one's.
                result.AddInterval(si);
            }

            if (this.Reference != null && this.Reference is ICloneable)
            {
                result.Reference = ((ICloneable)this.Reference).Clone();
            }
            return result;
        }

        #endregion
    }

}
