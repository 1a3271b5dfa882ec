/*
 * Exercises the configuration layer against files in a fresh temp folder. It covers loading
 * .cfgDef definitions together with their .cfgVal values, and setting values with type, range and
 * rights checks. It also covers edit and change events, Enable and Visible rules, saving and
 * reloading, history and the edit log. SetUp gives each test its own CfgTestFolder and TearDown
 * deletes it, so no files carry over between tests. Most tests load through Load and reach
 * parameters through the main view's Axis section.
 */
using System;
using System.IO;
using NUnit.Framework;
using Welrelia.Core.Common.Configuration;

namespace Welrelia.Core.Common.Tests.Configuration
{
    [TestFixture]
    public class ConfigurationTests
    {
        /// <summary>
        /// Recreated before each test and deleted after it, so every test starts with an empty
        /// folder.
        /// </summary>
        private CfgTestFolder mFolder;

        [SetUp]
        public void SetUp()
        {
            mFolder = new CfgTestFolder();
        }

        [TearDown]
        public void TearDown()
        {
            mFolder.Dispose();
        }

        private CfgConfiguration Load(bool withHistory)
        {
            // withHistory goes straight to the CfgConfiguration constructor; only the history test
            // passes true.
            CfgConfiguration cfg = new CfgConfiguration(withHistory);
            cfg.CfgFiles.SystemPath = mFolder.Path;
            cfg.CfgFiles.LoadFromFolder(mFolder.Path, cfg);
            return cfg;
        }

        private static CfgSection Axis(CfgConfiguration cfg)
        {
            // Looks the section up by its bare name "Axis", without the Parametersections prefix
            // used in the file headers.
            return cfg.Views.MainView.Sections["Axis"];
        }

        [Test]
        public void LoadFromFolderJoinsFilesAndCreatesMissingValueFile()
        {
            mFolder.Write("Axis.cfgDef", CfgTestFolder.AxisDef);
            mFolder.Write("Tool.cfgDef", "[Parametersections\\Tool]\r\nNodeType=SECTION\r\n[Parametersections\\Tool\\Length]\r\nNodeType=PARAM\r\nDataType=DBL\r\nDefaultValue=1.5\r\nAccessRights=A\r\n");
            // Value keys carry a "::1" suffix on section and parameter names. Gone has no
            // definition in any file, and Axis gets no value file at all; the assertions below
            // depend on both.
            mFolder.Write("Tool.cfgVal", "[Common]\r\nVersion=1\r\n[Parametersections\\Tool::1]\r\nLength::1=2.25\r\n[Parametersections\\Gone::1]\r\nLength::1=9\r\n");

            CfgConfiguration cfg = Load(false);

            // With no Axis.cfgVal written, loading is expected to create it from the defaults, so
            // Speed's default 10 shows both in the file as Speed::1=10 and in the view.
            Assert.IsTrue(File.Exists(mFolder.Path + "Axis.cfgVal"));
            StringAssert.Contains("Speed::1=10", mFolder.Read("Axis.cfgVal"));
            Assert.AreEqual(10, Axis(cfg).Parameters["Speed"].ValueAsInt);
            // The same parameter must also be reachable through the definition file's own
            // sections, looked up by its full path.
            Assert.AreEqual("Speed", cfg.CfgFiles[mFolder.Path + "Axis.cfgDef"].Sections["Axis"].Parameters["Speed"].Name);
            // Tool's value 2.25 from the value file must win over its definition default of 1.5.
            Assert.AreEqual(2.25, cfg.Views.MainView.Sections["Tool"].Parameters["Length"].ValueAsDouble);
        }

        [Test]
        public void SetValueChecksTypeRangeAndRightsAndRaisesChanged()
        {
            mFolder.Write("Axis.cfgDef", CfgTestFolder.AxisDef);
            CfgConfiguration cfg = Load(false);
            CfgParameter speed = Axis(cfg).Parameters["Speed"];
            CfgParameterEventArgs changed = null;
            // The handler is registered on the section, not on the parameter, so a change to Speed
            // has to reach the section's handlers.
            Axis(cfg).AddChangedEventHandler(this, delegate(object sender, CfgParameterEventArgs e) { changed = e; });

            speed.Value = 50;

            Assert.AreEqual(50, speed.ValueAsInt);
            Assert.AreSame(speed, changed.Parameter);
            // OldValue is the default 10 from AxisDef, and NewVal is the 50 just set.
            Assert.AreEqual(10, changed.OldValue);
            Assert.AreEqual(50, changed.NewVal);

            // 500 lies above Max=100 and "fast" is not an LNG. Each failure arrives as a
            // WelreliaException whose InnerException names the specific cause.
            WelreliaException range = Assert.Throws<WelreliaException>(delegate { speed.Value = 500; });
            Assert.IsInstanceOf<ParameterValueOutOfRangeExcption>(range.InnerException);
            WelreliaException type = Assert.Throws<WelreliaException>(delegate { speed.Value = "fast"; });
            Assert.IsInstanceOf<ParameterDataTypeException>(type.InnerException);
            // Speed's AccessRights is "A", so a user in group "B" alone is refused, and so is a
            // write with no current user. The final check shows that no refused write changed the
            // value, which stays at 50.
            cfg.CurrentUser = new CfgUser();
            cfg.CurrentUser.UserGroups = "B";
            WelreliaException rights = Assert.Throws<WelreliaException>(delegate { speed.Value = 20; });
            Assert.IsInstanceOf<AccessRightException>(rights.InnerException);
            cfg.CurrentUser = null;
            rights = Assert.Throws<WelreliaException>(delegate { speed.Value = 20; });
            Assert.IsInstanceOf<AccessRightException>(rights.InnerException);
            Assert.AreEqual(50, speed.ValueAsInt);
        }

        [Test]
        public void CancelInAfterEditKeepsOldValue()
        {
            mFolder.Write("Axis.cfgDef", CfgTestFolder.AxisDef);
            CfgConfiguration cfg = Load(false);
            CfgParameter speed = Axis(cfg).Parameters["Speed"];
            bool changed = false;
            speed.AddChangedEventHandler(this, delegate { changed = true; });
            // Cancel is set for any new value above 40, so 50 is rejected and 30 passes.
            speed.AfterEdit += delegate(object sender, CfgParameterEventArgs e) { e.Cancel = (int)e.NewVal > 40; };

            speed.Value = 50;
            // A cancelled edit keeps the old value and raises no changed event.
            Assert.AreEqual(10, speed.ValueAsInt);
            Assert.IsFalse(changed);

            speed.Value = 30;
            Assert.AreEqual(30, speed.ValueAsInt);
            Assert.IsTrue(changed);
        }

        [Test]
        public void EnableRulesOfParameterFollowTheirConditions()
        {
            mFolder.Write("Axis.cfgDef", CfgTestFolder.AxisDef);
            CfgConfiguration cfg = Load(false);
            CfgParameter speed = Axis(cfg).Parameters["Speed"];

            // With the defaults the Enable rule is false. Sim is named in that rule, so Sim
            // reports that something depends on it.
            Assert.IsFalse(speed.Enabled);
            Assert.IsTrue(Axis(cfg).Parameters["Sim"].IsAnyoneDependOnMe);

            // Setting Sim to true makes (Sim = 1) hold while Mode is still "on". The test calls
            // CheckDependsCtrls after each change before it reads Enabled.
            Axis(cfg).Parameters["Sim"].Value = true;
            speed.CheckDependsCtrls();
            Assert.IsTrue(speed.Enabled);

            // Mode="off" makes Not ("Mode" = "off") false, so the whole And turns false again.
            Axis(cfg).Parameters["Mode"].Value = "off";
            speed.CheckDependsCtrls();
            Assert.IsFalse(speed.Enabled);
        }

        [Test]
        public void VisibleRuleOfSectionIsEvaluated()
        {
            // Adds a Visible rule to the Axis section itself, whose Speed condition maps to the
            // path "Speed". The default 10 fails "> 20", and 21 passes once CheckDepends runs.
            mFolder.Write("Axis.cfgDef", CfgTestFolder.AxisDef + "[Parametersections\\Axis\\Visible]\r\n<Rules>=Speed > 20\r\nSpeed=Speed\r\n");
            CfgConfiguration cfg = Load(false);

            Assert.IsFalse(Axis(cfg).Visible);
            Axis(cfg).Parameters["Speed"].Value = 21;
            Axis(cfg).CheckDepends();
            Assert.IsTrue(Axis(cfg).Visible);
        }

        [Test]
        public void IsDependOnWithoutRulesIsFalse()
        {
            CfgItemsDepends depends = new CfgItemsDepends();
            depends.Add("\\Axis\\Sim").ConditionName = "Sim";

            // A dependency that has a condition name but no rules expression is not counted as a
            // dependency.
            Assert.IsFalse(depends.IsDependOn());
        }

        [Test]
        public void CopyOfDependenciesKeepsTheirPaths()
        {
            CfgItemsDepends depends = new CfgItemsDepends();
            depends.Add("\\Axis\\Sim").ConditionName = "Sim";

            // Copy is called with null for both arguments, and the copy must still find the entry
            // by its path.
            CfgItemsDepends copy = depends.Copy(null, null);

            Assert.IsTrue(copy.Exists("\\Axis\\Sim"));
        }

        [Test]
        public void DoubleParameterHoldingAnIntegerReadsAsDouble()
        {
            // A bare CfgParameters with no section or file behind it. Assigning the int 3 to a DBL
            // parameter must still read back as the double 3.0.
            CfgParameter length = new CfgParameters().Add("Length", null, CfgDecl.enmParamDataType.PDT_DBL);

            length.Value = 3;

            Assert.AreEqual(3.0, length.ValueAsDouble);
        }

        [Test]
        public void SavedValuesAndDefinitionsLoadAgain()
        {
            mFolder.Write("Axis.cfgDef", CfgTestFolder.AxisDef);
            CfgConfiguration cfg = Load(false);
            Axis(cfg).Parameters["Speed"].Value = 50;
            Axis(cfg).Parameters["Sim"].Value = true;

            // Save writes the values and SaveDef writes the definitions. Reloading into a new
            // configuration must give the saved 50, keep Max as the string "100", and read
            // Sim=true, so Speed's Enable rule holds. SaveDef is expected to leave the old
            // definition in a Backup subfolder under the name Backup_of_Axis.cfgDef.
            cfg.CfgFiles.Save();
            cfg.CfgFiles.SaveDef();

            CfgConfiguration again = Load(false);
            CfgParameter speed = Axis(again).Parameters["Speed"];
            Assert.AreEqual(50, speed.ValueAsInt);
            Assert.AreEqual("100", speed.Max);
            Assert.IsTrue(speed.Enabled);
            Assert.IsTrue(File.Exists(mFolder.Path + "Backup" + Path.DirectorySeparatorChar + "Backup_of_Axis.cfgDef"));
        }

        [Test]
        public void SaveDefWritesOptionalBoolWithoutDefault()
        {
            // A BOOL with Optional=1 and no DefaultValue line. SaveDef must not throw on it and
            // must write the parameter's header back.
            mFolder.Write("Opt.cfgDef", "[Parametersections\\S]\r\nNodeType=SECTION\r\n[Parametersections\\S\\Flag]\r\nNodeType=PARAM\r\nDataType=BOOL\r\nOptional=1\r\nAccessRights=A\r\n");
            CfgConfiguration cfg = Load(false);

            Assert.DoesNotThrow(delegate { cfg.CfgFiles.SaveDef(); });

            StringAssert.Contains("[Parametersections\\S\\Flag]", mFolder.Read("Opt.cfgDef"));
        }

        [Test]
        public void SaveDefKeepsTheNameOfAnAbsoluteDependency()
        {
            // The Enable section holds only a condition Ext, whose path begins with a drive prefix
            // "X:", and has no rules line. After SaveDef the name Ext must still appear in the
            // file.
            mFolder.Write("Abs.cfgDef", "[Parametersections\\S]\r\nNodeType=SECTION\r\n[Parametersections\\S\\P]\r\nNodeType=PARAM\r\nDataType=LNG\r\nAccessRights=A\r\n[Parametersections\\S\\P\\Enable]\r\nExt=X:\\S\\Q\r\n");
            CfgConfiguration cfg = Load(false);

            cfg.CfgFiles.SaveDef();

            StringAssert.Contains("Ext=", mFolder.Read("Abs.cfgDef"));
        }

        [Test]
        public void ValFileIsMasterDropsParametersMissingInValueFile()
        {
            mFolder.Write("M.cfgDef", "[Parametersections\\S]\r\nNodeType=SECTION\r\n[Parametersections\\S\\a]\r\nNodeType=PARAM\r\nDataType=LNG\r\n[Parametersections\\S\\b]\r\nNodeType=PARAM\r\nDataType=LNG\r\n");
            mFolder.Write("M.cfgVal", "[Common]\r\nVersion=1\r\n[Parametersections\\S::1]\r\na::1=5\r\n");
            // Builds the file entry by hand instead of through Load, so that ValFileIsMaster is
            // set before Load1 runs. With it set, b is dropped because it is defined but missing
            // from the value file, while a takes its value 5.
            CfgConfiguration cfg = new CfgConfiguration(false);
            CfgFile file = cfg.CfgFiles.Add("M");
            file.FileDef = mFolder.Path + "M.cfgDef";
            file.FileVal = mFolder.Path + "M.cfgVal";
            file.ValFileIsMaster = true;

            file.Load1(cfg);

            Assert.AreEqual(5, file.Sections["S"].Parameters["a"].ValueAsInt);
            Assert.IsFalse(file.Sections["S"].Parameters.Exists("b"));
        }

        [Test]
        public void RelativeValueFileIsFoundUnderTheRootPath()
        {
            mFolder.Write("R.cfgVal", "[Common]\r\nVersion=1\r\n");
            CfgFile file = new CfgFile();
            file.RootPath = mFolder.Path;
            file.FileVal = "R.cfgVal";

            // A value file name with no folder is expected to resolve to RootPath followed
            // directly by the name.
            Assert.AreEqual(mFolder.Path + "R.cfgVal", file.FileValFullPath);
        }

        [Test]
        public void CopyOfBoolParameterKeepsItsEnumeration()
        {
            mFolder.Write("Axis.cfgDef", CfgTestFolder.AxisDef);
            CfgConfiguration cfg = Load(false);

            CfgParameter copy = Axis(cfg).Parameters["Sim"].Copy();

            // The BOOL parameter Sim has two enumeration entries, and Copy must carry both over.
            Assert.AreEqual(2, copy.Enumeration.Count);
        }

        [Test]
        public void HistoryRecordsChangesAndResetsFromThem()
        {
            // Creates a MachineData\System folder under the application base directory for this
            // test. The finally block removes it even when an assert fails.
            string machineData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MachineData");
            Directory.CreateDirectory(Path.Combine(machineData, "System"));
            try
            {
                mFolder.Write("Axis.cfgDef", CfgTestFolder.AxisDef);
                CfgConfiguration cfg = Load(true);
                CfgParameter speed = Axis(cfg).Parameters["Speed"];

                speed.Value = 50;
                // Changing 10 to 50 gives one history item, with the old and new values stored as
                // strings.
                HistoryItemCollection items = speed.HistoryItems;

                Assert.AreEqual(1, items.Count);
                Assert.AreEqual("10", items[0].ValueOld);
                Assert.AreEqual("50", items[0].ValueNew);
                // Executing the reset command writes the old value 10 back. That write is recorded
                // too, giving two items.
                Assert.IsTrue(speed.CreateResetFromHistoryCommand(items[0]).Execute());
                Assert.AreEqual(10, speed.ValueAsInt);
                Assert.AreEqual(2, speed.HistoryItems.Count);

                // Free gets AccessRights "A" and there is no current user. SetValue still stores 5
                // and leaves no history item, unlike the Value setter, which refused a write
                // without a user in the rights test.
                CfgParameter free = Axis(cfg).Parameters.Add("Free", null, CfgDecl.enmParamDataType.PDT_LNG);
                free.AccessRights = "A";
                cfg.CurrentUser = null;
                free.SetValue(5);
                Assert.AreEqual(5, free.ValueAsInt);
                Assert.AreEqual(0, free.HistoryItems.Count);
            }
            finally
            {
                Directory.Delete(machineData, true);
            }
        }

        [Test]
        public void LogFileWritesHeaderOnceAndAppendsEdits()
        {
            // Runs two open, log and close rounds on the same file. The header is expected only
            // once, so the file ends with a header line and two entries. The last entry must end
            // with old 50, new 60, the file name, "smith" and "A", in that order.
            string name = mFolder.Path + "edits.log";
            CfgLogFile log = new CfgLogFile();
            log.OpenFile(name);
            log.LogMessage("smith", "A", "Axis.cfgVal", 10, 50);
            log.CloseFile();
            log.OpenFile(name);
            log.LogMessage("smith", "A", "Axis.cfgVal", 50, 60);
            log.CloseFile();

            string[] lines = File.ReadAllLines(name);
            Assert.AreEqual(3, lines.Length);
            StringAssert.StartsWith("Date\tTime", lines[0]);
            StringAssert.EndsWith("\t50\t60\tAxis.cfgVal\tsmith\tA", lines[2]);
        }
    }
}
