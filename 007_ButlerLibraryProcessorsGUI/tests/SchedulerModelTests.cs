/*
 * Checks the scheduler model in the WPF assembly without starting WPF. The model is a scenario of
 * time intervals with temperature values, a weekday period, a reference, and a default setup read
 * from an embedded XML file. Most tests build a scenario through the helpers, change it with
 * AddInterval, SplitInterval, DeleteInterval or Clone, and compare the result as one "start-end"
 * string. The culture test switches the thread to the invariant culture and restores it
 * afterwards.
 */
extern alias gui;

using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Xml.Serialization;
using gui::Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;
using NUnit.Framework;

namespace Butler.Library.GUI.Tests
{
    /// <summary>
    /// The scheduler's WPF-free model, taken from the built Butler.Library.GUI assembly.
    /// </summary>
    [TestFixture]
    public class SchedulerModelTests
    {
        /// <summary>
        /// Builds a whole-minute time of day, so the seconds are always zero.
        /// </summary>
        static TimeSpan T(int h, int m) { return new TimeSpan(h, m, 0); }

        /// <summary>
        /// Three back-to-back intervals cover the whole day, 00:00–08:00 at 19°, 08:00–16:00 at 17°
        /// and 16:00–23:59:59 at 22°, and several tests start from them.
        /// </summary>
        static SchedulerScenario Day()
        {
            SchedulerScenario s = new SchedulerScenario();
            s.AddInterval(new SchedulerInterval(T(0, 0), T(8, 0), new Temperature(19)));
            s.AddInterval(new SchedulerInterval(T(8, 0), T(16, 0), new Temperature(17)));
            s.AddInterval(new SchedulerInterval(T(16, 0), new TimeSpan(23, 59, 59), new Temperature(22)));
            return s;
        }

        /// <summary>
        /// Joins each interval's XmlStart-XmlEnd pair in list order, separated by spaces, so one
        /// string comparison checks both the order and the bounds; Trim drops the trailing space,
        /// and an empty list gives "".
        /// </summary>
        static string Spans(SchedulerScenario s)
        {
            string r = "";
            foreach (SchedulerInterval i in s.Intervals) r += i.XmlStart + "-" + i.XmlEnd + " ";
            return r.Trim();
        }

        [Test]
        public void AddSplitDeleteAndNeighbourRefresh()
        {
            SchedulerScenario s = Day();
            Assert.AreEqual("00:00:00-08:00:00 08:00:00-16:00:00 16:00:00-23:59:59", Spans(s));

            // Splitting 08:00–16:00 is expected to return 1 and cut it at its midpoint, 12:00; the
            // second half gets its own Temperature object that still holds 17°.
            Assert.AreEqual(1, s.SplitInterval(s.Intervals[1]));
            Assert.AreEqual("00:00:00-08:00:00 08:00:00-12:00:00 12:00:00-16:00:00 16:00:00-23:59:59", Spans(s));
            Assert.AreNotSame(s.Intervals[1].Value, s.Intervals[2].Value);
            Assert.AreEqual(17f, ((Temperature)s.Intervals[2].Value).Value);

            // the edited interval's neighbour follows its new end
            s.Intervals[0].End = T(10, 0);
            Assert.AreEqual("00:00:00-10:00:00 10:00:00-12:00:00 12:00:00-16:00:00 16:00:00-23:59:59", Spans(s));

            // the next interval takes over a deleted one, the previous one a deleted last one
            Assert.AreEqual(1, s.DeleteInterval(s.Intervals[1]));
            // The first delete removed 10:00–12:00 and the next interval grew to 10:00–16:00;
            // removing the last interval, 16:00–23:59:59, now widens 10:00–16:00 to the day end,
            // and both calls return 1.
            Assert.AreEqual(1, s.DeleteInterval(s.Intervals[2]));
            Assert.AreEqual("00:00:00-10:00:00 10:00:00-23:59:59", Spans(s));
            // Deleting the first interval lets the next one start at 00:00, so one whole-day
            // interval is left.
            s.DeleteInterval(s.Intervals[0]);
            // Deleting the only remaining interval is refused with -1, and that interval stays in
            // place.
            Assert.AreEqual(-1, s.DeleteInterval(s.Intervals[0]));
            Assert.AreEqual("00:00:00-23:59:59", Spans(s));
        }

        [Test]
        public void AddingAnIntervalAcrossMidnightSplitsItAtTheDayEnds()
        {
            SchedulerScenario s = new SchedulerScenario();
            s.AddInterval(new SchedulerInterval(T(6, 0), T(22, 0), new Temperature(21)));
            // 22:00–06:00 wraps past midnight, so it is expected to be stored as two pieces at the
            // day's ends, with 06:00–22:00 between them.
            s.AddInterval(new SchedulerInterval(T(22, 0), T(6, 0), new Temperature(16)));

            Assert.AreEqual("00:00:00-06:00:00 06:00:00-22:00:00 22:00:00-23:59:50", Spans(s));
            Assert.AreEqual(16f, ((Temperature)s.Intervals[2].Value).Value);
        }

        [Test]
        public void AddingAnIntervalInsideAnotherPutsItBetweenTheTwoParts()
        {
            SchedulerScenario s = Day();
            // 10:00–12:00 lies inside 08:00–16:00, so that interval is cut into 08:00–10:00 and
            // 12:00–16:00, and the new one goes between them.
            s.AddInterval(new SchedulerInterval(T(10, 0), T(12, 0), new Temperature(25)));

            Assert.AreEqual("00:00:00-08:00:00 08:00:00-10:00:00 10:00:00-12:00:00 12:00:00-16:00:00 16:00:00-23:59:59", Spans(s));
            Assert.AreEqual(25f, ((Temperature)s.Intervals[2].Value).Value);
            Assert.AreEqual(17f, ((Temperature)s.Intervals[3].Value).Value);
            // The two parts of the cut interval must not share one Temperature object.
            Assert.AreNotSame(s.Intervals[1].Value, s.Intervals[3].Value);
        }

        [Test]
        public void AddingAnIntervalOverSeveralRemovesEachOneItCovers()
        {
            SchedulerScenario s = new SchedulerScenario();
            // The loop builds 00–02, 02–04, 04–08, 08–12, 12–16 and 16–23:59:59; the last interval
            // ends at 23:59:59 because there is no next hour.
            int[] hours = { 0, 2, 4, 8, 12, 16 };
            for (int i = 0; i < hours.Length; i++)
                s.AddInterval(new SchedulerInterval(T(hours[i], 0), i + 1 < hours.Length ? T(hours[i + 1], 0) : new TimeSpan(23, 59, 59), new Temperature(20)));

            // 03:00–14:00 fully covers 04–08 and 08–12, which are expected to be gone. It overlaps
            // 02–04 and 12–16, which are expected to shrink to 02–03 and 14–16.
            s.AddInterval(new SchedulerInterval(T(3, 0), T(14, 0), new Temperature(25)));

            StringAssert.DoesNotContain("04:00:00-08:00:00", Spans(s));
            StringAssert.DoesNotContain("08:00:00-12:00:00", Spans(s));
            StringAssert.Contains("02:00:00-03:00:00 14:00:00-16:00:00", Spans(s));
        }

        [Test]
        public void CloneIsDeepAndSkipsAReferenceThatCannotBeCloned()
        {
            SchedulerScenario s = Day();
            s.Category = "Heating";
            s.Period.SundayActive = true;
            s.Reference = new ScenarioName { Name = "Living room" };

            // The clone is expected to copy the intervals, their values, the Period and the
            // Reference, so a change to the clone does not reach the source.
            SchedulerScenario c = (SchedulerScenario)s.Clone();
            Assert.AreEqual(Spans(s), Spans(c));
            Assert.AreNotSame(s.Intervals[0], c.Intervals[0]);
            Assert.AreNotSame(s.Intervals[0].Value, c.Intervals[0].Value);
            Assert.AreNotSame(s.Period, c.Period);
            Assert.IsTrue(c.Period.SundayActive);
            Assert.AreEqual("Living room", ((ScenarioName)c.Reference).Name);
            Assert.AreNotSame(s.Reference, c.Reference);

            c.Intervals[0].End = T(9, 0);
            Assert.AreEqual(T(8, 0), s.Intervals[0].End);

            // A plain object cannot be cloned, so the clone is expected to get a null Reference
            // rather than share the object.
            s.Reference = new object();
            Assert.IsNull(((SchedulerScenario)s.Clone()).Reference);
        }

        [Test]
        public void PresenceRaisesItsOwnName()
        {
            SchedulerScenario s = new SchedulerScenario();
            string name = null;
            // The handler keeps the last property name raised.
            s.PropertyChanged += (o, e) => name = e.PropertyName;
            s.Presence = true;
            Assert.AreEqual("Presence", name);
        }

        [Test]
        public void PeriodDayFlags()
        {
            SchedulerPeriod p = new SchedulerPeriod();
            // SetDayActive and GetDayStatus map a DayOfWeek onto the per-day flags such as
            // WednesdayActive, and ResetPeriod is expected to clear all of them.
            p.SetDayActive(DayOfWeek.Wednesday, true);
            p.SetDayActive(DayOfWeek.Sunday, true);
            Assert.IsTrue(p.WednesdayActive);
            Assert.IsTrue(p.GetDayStatus(DayOfWeek.Sunday));
            Assert.IsFalse(p.GetDayStatus(DayOfWeek.Monday));
            p.ResetPeriod();
            Assert.IsFalse(p.GetDayStatus(DayOfWeek.Wednesday));
        }

        [Test]
        public void TemperatureTextWithoutHeatingModes()
        {
            // Switching to the invariant culture makes the decimal separator "."; the finally
            // block puts the saved culture back even when the assert fails.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // DisplayHeatingModes is a static setting; when it is false, the text is expected
                // to be just the number and unit.
                SchedulerDefaultSetup.DisplayHeatingModes = false;
                Assert.AreEqual("21.5 °C", new Temperature(21.5f).ToString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Test]
        public void EmbeddedSetupReadsBack()
        {
            // the resource WPF's Application.GetResourceStream reads for
            // "Butler.Library.GUI;component/Scheduler_GUI/SchedulerConfig.xml"
            ResourceManager rm = new ResourceManager("Butler.Library.GUI.g", typeof(SchedulerDefaultSetup).Assembly);
            SchedulerDefaultSetup setup;
            // In the WPF ".g" resource set, resource names are stored in lowercase, so the path is
            // given in lowercase.
            using (Stream xml = rm.GetStream("scheduler_gui/schedulerconfig.xml"))
            {
                setup = (SchedulerDefaultSetup)new XmlSerializer(typeof(SchedulerDefaultSetup)).Deserialize(xml);
            }

            Assert.AreEqual(TimeSpan.Zero, setup.TimelineStart);
            Assert.AreEqual(new TimeSpan(23, 59, 59), setup.TimelineEnd);
            Assert.AreEqual(4, setup.Colors.Count);
            Assert.AreEqual("Comfort", setup.HeatingModes[0].Name);
            // The "Heating" template is expected to carry its category and the same three spans
            // that Day() builds.
            SchedulerScenario template = setup.GetTemplateFromSetupFile("Heating");
            Assert.AreEqual("Heating", template.Category);
            Assert.AreEqual("00:00:00-08:00:00 08:00:00-16:00:00 16:00:00-23:59:59", Spans(template));
            Assert.AreEqual(2, setup.GetDefaultScenariosFromSetupFile("Heating").Count);
            Assert.IsTrue(setup.DefaultScenarios[1].Period.SaturdayActive);
        }
    }
}
