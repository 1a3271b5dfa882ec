/*
 * Holds the scheduler screen's settings as one shared instance and builds default temperature
 * scenarios from them. The first read of Instance loads the XML file given by SetupFile, or one
 * beside the assembly. If that yields nothing it reads the embedded resource, and failing that it
 * builds defaults in code; whenever it fills something in, it writes the result back to the file.
 * Callers can then read the visible time range, colour scales and heating modes. They can also get
 * cloned template or default scenarios for a category by matching the category name.
 * DisplayHeatingModes and SetupFile are static and take effect only if set before Instance is
 * first read.
 */
using System;
using System.IO; // to manipulate the files
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Resources;
using System.Xml.Serialization;

namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    //Singleton class holding the scheduler setup

    [System.Serializable()]
    public class SchedulerDefaultSetup
    {

        /// <summary>
        /// Filled on the first read of Instance and never cleared, so later changes to SetupFile or
        /// DisplayHeatingModes do not reload it.
        /// </summary>
        private static SchedulerDefaultSetup _Instance;


        /// <summary>
        /// Visible range used until a loaded file or GenerateDefaultSetup replaces it; it is
        /// serialized through the string property XmlTimelineStart.
        /// </summary>
        [XmlIgnore()]
        private TimeSpan _timelineStart = new TimeSpan(8, 0, 0);
        

        [XmlIgnore()]
        private TimeSpan _timelineEnd = new TimeSpan(20, 0, 0);
        /// <summary>
        /// Every collection starts empty and non-null. GenerateDefaultSetup's Colors initializer
        /// adds into this instance rather than replacing it, so it needs Colors to exist here.
        /// </summary>
        private SchedulerDefaultSetup()
        {          
            this.Colors = new ObservableCollection<ColorSetup>();
            this.Categories = new ObservableCollection<CategorySetup>();
            this.AlternateColors = new ObservableCollection<ColorSetup>();
            this.HeatingModes = new ObservableCollection<HeatingMode>();
        }

        public static SchedulerDefaultSetup Instance
        {
            get
            {
                // Fallback order: the file from Load, then the embedded resource, then
                // GenerateDefaultSetup. Only the file step is inside the try, so an exception from
                // LoadFromResourceFile reaches the caller.
                if (_Instance == null)
                {
                    bool saveRequired = false;
                    try
                    {
                        _Instance = Load();

                        // A file without heating modes gets the four built-in ones, but only when
                        // DisplayHeatingModes was set before this first read.
                        if (_Instance != null && DisplayHeatingModes)
                        {
                            if (_Instance.HeatingModes == null || _Instance.HeatingModes.Count == 0)
                            {
                                _Instance.HeatingModes = GenerateHeatingModes();
                                saveRequired = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be opened ends up here; _Instance stays null, so the
                        // resource fallback below still runs.
                        MessageBox.Show("Error: " + ex.Message);
                    }
                    if (_Instance == null)
                    {
                        _Instance = LoadFromResourceFile();

						if (_Instance == null)
						{
							// Default configuration
							//
							_Instance = GenerateDefaultSetup();
						}

						// A setup from the resource or from code is written out only when no file
						// exists yet, so the next start finds a file.
						saveRequired = !File.Exists(GetSetupFile());
                    }

					if (saveRequired)
					{
						// A failed save is ignored; the in-memory setup is still returned.
						try
						{
							_Instance.Save();
						}
						catch
						{ }
                    }
                }

				return _Instance;
            }

        }

	

        [XmlIgnore()]
        public TimeSpan TimelineStart
        {
            get { return _timelineStart; }
            set { _timelineStart = value; }
        }
        
        /// <summary>
        /// TimeSpan.ToString gives text such as "08:00:00", which TimeSpan.Parse reads back when
        /// the file is loaded. A value that does not parse throws during deserialization, and Load
        /// then returns null.
        /// </summary>
        [XmlElement("TimelineStart")]
        public string XmlTimelineStart
        {
            get { return _timelineStart.ToString();  }
            set { _timelineStart = TimeSpan.Parse(value); }
        }

        [XmlIgnore()]
        public TimeSpan TimelineEnd
        {
            get { return _timelineEnd; }
            set { _timelineEnd = value; }
        }

        [XmlElement("TimelineEnd")]
        public string XmlTimelineEnd
        {
            get { return _timelineEnd.ToString(); }
            set { _timelineEnd = TimeSpan.Parse(value); }
        }
        public Int32 TimelineNavigationStep
        {
            get;
            set;
        }
        public string ColorSelect
        {
            get;
            set;
        }
        public ObservableCollection<ColorSetup> Colors
        {
            get;
            set;
        }
        public ObservableCollection<ColorSetup> AlternateColors
        {
            get;
            set;
        }
        public ObservableCollection<HeatingMode> HeatingModes
        {
            get;
            set;
        }
        static public bool DisplayHeatingModes
        {
            get;
            set;
        }
        public ObservableCollection<CategorySetup> Categories
        {
            get;
            set;
        }
        /// <summary>
        /// Builds a new flat list of every category's default scenarios in category order on each
        /// read; the scenarios are not cloned.
        /// </summary>
        public ObservableCollection<SchedulerScenario> DefaultScenarios
        {
            get
            {
                ObservableCollection<SchedulerScenario> defaultScenarios = new ObservableCollection<SchedulerScenario>();
                foreach (CategorySetup category in Categories)
                {
                    foreach (SchedulerScenario defaultScenario in category.DefaultScenarios)
                    {
                        defaultScenarios.Add(defaultScenario);
                    }
                }

                return defaultScenarios;
            }  
        }
        
        /// <summary>
        /// Uses the first category whose name matches exactly, case-sensitively, and that has a
        /// template, returning a clone so edits do not change the setup. If nothing matches or
        /// category is null, it returns an empty scenario with Category set to the argument.
        /// </summary>
        public SchedulerScenario GetTemplateFromSetupFile(String category)
        {
            SchedulerScenario scenario = null;

            if (category != null)
            {
                foreach (CategorySetup category_setup in Categories)
                {
                    if (category.Equals(category_setup.Name))
                    {
                        SchedulerScenario template_scenario = category_setup.TemplateNewScenario;
                        if (template_scenario != null)
                        {
                            scenario = (SchedulerScenario)template_scenario.Clone();
                            break;
                        }
                    }
                }
            }

            if (scenario == null)
            {
                // no setup defined then configure scenario without any intervals or periods
                scenario = new SchedulerScenario();
                scenario.Category = category;
            }
            return scenario;
        }

        
        /// <summary>
        /// Clones the default scenarios of the first matching category that has a non-null list; a
        /// null or unknown category gives an empty collection.
        /// </summary>
        public ObservableCollection<SchedulerScenario> GetDefaultScenariosFromSetupFile(String category)
        {
            ObservableCollection<SchedulerScenario> scenarios = new ObservableCollection<SchedulerScenario>();

            if (category != null)
            {
                foreach (CategorySetup category_setup in Categories)
                {
                    if (category.Equals(category_setup.Name))
                    {
                        if (category_setup.DefaultScenarios != null)
                        {
                            foreach (SchedulerScenario scenario in category_setup.DefaultScenarios)
                            {
                                scenarios.Add((SchedulerScenario)scenario.Clone());
                            }
                            break;
                        }
                    }
                }
            }

            return scenarios;
        }

		/// <summary>
		/// Used only when neither the file nor the resource gives a setup. The timeline covers the
		/// whole day, 00:00:00 to 23:59:59, with a navigation step of 1.
		/// </summary>
		private static SchedulerDefaultSetup GenerateDefaultSetup()
		{
			return new SchedulerDefaultSetup()
			{
				ColorSelect = "#000000",
				Colors = {
						new ColorSetup("#0066CC", -40.0F), 
						new ColorSetup("#00CC00", 0),
						new ColorSetup("#FFFF47", 20),
						new ColorSetup("#FF4747", 40)
					},
				AlternateColors = SchedulerDefaultSetup.GenerateAlternateColors(),
				HeatingModes = SchedulerDefaultSetup.GenerateHeatingModes(),
				TimelineStart = new TimeSpan(0, 0, 0),
				TimelineEnd = new TimeSpan(23, 59, 59),
				TimelineNavigationStep = 1,
			};
		}

        internal static ObservableCollection<HeatingMode> GenerateHeatingModes()
        {
            return new ObservableCollection<HeatingMode>()
                                    {
                                        new HeatingMode("Comfort", 21),
                                        new HeatingMode("Standby", 17),
                                        new HeatingMode("Economy", 15),
                                        new HeatingMode("Building Protection", 12)
                                    };
        }
		/// <summary>
		/// Nine colours in three groups of three, with values 0, 1 and 2.
		/// </summary>
		internal static ObservableCollection<ColorSetup> GenerateAlternateColors()
		{
			return new ObservableCollection<ColorSetup>()
				{
					new ColorSetup("#0066CC", 0.0F), 
					new ColorSetup("#00CCCC", 0.0F),
					new ColorSetup("#CC8800", 0.0F),

					new ColorSetup("#FF5547", 1.0F), 
					new ColorSetup("#00FF47", 1.0F),
					new ColorSetup("#FFCCFF", 1.0F),

					new ColorSetup("#0AFFFF", 2.0F), 
					new ColorSetup("#FF850A", 2.0F),
					new ColorSetup("#C285FF", 2.0F)
				};
		}
		/// <summary>
		/// Reading Instance here can trigger the first load and save of the setup. The first three
		/// heating modes replace the three temperatures, but only when DisplayHeatingModes is on.
		/// With the generated modes, the temperatures become 21, 17 and 15 for the three intervals.
		/// </summary>
		public static SchedulerScenario CreateTemperatureTemplateScenario(String category)
		{
			SchedulerScenario scenario = new SchedulerScenario();
			scenario.Category = category;

			float comfortTemp = 19;
            float economyTemp = 17;
            float buildingProtectionTemp = 22;

            ObservableCollection<HeatingMode> heatingModes = SchedulerDefaultSetup.Instance.HeatingModes;
            if (SchedulerDefaultSetup.DisplayHeatingModes && heatingModes != null)
            {
                if (heatingModes.Count > 0) comfortTemp = heatingModes[0].Value;

                if (heatingModes.Count > 1) economyTemp = heatingModes[1].Value;

                if (heatingModes.Count > 2) buildingProtectionTemp = heatingModes[2].Value;
            }
       
            // Three back-to-back intervals cover the day: 0:00–8:00, 8:00–16:00 and
            // 16:00–23:59:59.
            SchedulerInterval comfortInterval = new SchedulerInterval(
            new TimeSpan(0, 0, 0), new TimeSpan(8, 0, 0), new Temperature(comfortTemp));
            SchedulerInterval economyInterval = new SchedulerInterval(
                new TimeSpan(8, 0, 0), new TimeSpan(16, 0, 0), new Temperature(economyTemp));
            SchedulerInterval buildingProtectionInterval = new SchedulerInterval(
                new TimeSpan(16, 0, 0), new TimeSpan(23, 59, 59), new Temperature(buildingProtectionTemp));
            scenario.AddInterval(comfortInterval);
            scenario.AddInterval(economyInterval);
            scenario.AddInterval(buildingProtectionInterval);
			// The template comes back with Presence off and no active weekday; callers such as
			// CreateTemperatureDefaultScenarious adjust both.
			scenario.Presence = false;
			
			SchedulerPeriod period = new SchedulerPeriod();
			period.MondayActive = false;
			period.TuesdayActive = false;
			period.WednesdayActive = false;
			period.ThursdayActive = false;
			period.FridayActive = false;
			period.SaturdayActive = false;
			period.SundayActive = false;
			scenario.Period = period;
			return scenario;
        }


        /// <summary>
        /// Returns two scenarios, in this order. The first is the template with Presence on,
        /// keeping its all-days-inactive period. The second is a clone set to Saturday and Sunday
        /// with its own fixed intervals.
        /// </summary>
        public static ObservableCollection<SchedulerScenario> CreateTemperatureDefaultScenarious(string category)
        {
            ObservableCollection<SchedulerScenario> defaultScenarios = new ObservableCollection<SchedulerScenario>();
            SchedulerScenario temperatureScenario = CreateTemperatureTemplateScenario(category);
            temperatureScenario.Presence = true;
            defaultScenarios.Add(temperatureScenario);

            SchedulerScenario weekendTemperatureScenario = (SchedulerScenario)temperatureScenario.Clone();

            // The period is reset before the weekend days are turned on.
            weekendTemperatureScenario.Period.ResetPeriod();
            weekendTemperatureScenario.Period.SaturdayActive = true;
            weekendTemperatureScenario.Period.SundayActive = true;

            // The cloned intervals are dropped and replaced by fixed temperatures of 20, 25 and 50
            // over the same three time spans. These ignore the heating modes.
            weekendTemperatureScenario.Intervals.Clear();
            SchedulerInterval comfortInterval = new SchedulerInterval(
           new TimeSpan(0, 0, 0), new TimeSpan(8, 0, 0), new Temperature(20));
            weekendTemperatureScenario.AddInterval(comfortInterval);
            comfortInterval = new SchedulerInterval(
               new TimeSpan(8, 0, 0), new TimeSpan(16, 0, 0), new Temperature(25));
            weekendTemperatureScenario.AddInterval(comfortInterval);
            comfortInterval = new SchedulerInterval(
               new TimeSpan(16, 0, 0), new TimeSpan(23, 59, 59), new Temperature(50));
            weekendTemperatureScenario.AddInterval(comfortInterval);


            defaultScenarios.Add(weekendTemperatureScenario);
            return defaultScenarios;
        }




        /// <summary>
        /// When set to a non-empty path before the first read of Instance, this replaces the
        /// default file location for both Load and Save.
        /// </summary>
        static public String SetupFile { get; set; }


        // Setup the configuration file path.
        static String GetSetupFile()
        {
            String setupFile = null;

            if (!String.IsNullOrEmpty(SetupFile))
            {
                setupFile = SetupFile;
            }
            else
            {
                // The configuration file will be in the directory of this assembly
                string path = Path.GetDirectoryName(Assembly.GetAssembly(typeof(SchedulerDefaultSetup)).Location);
                 // The path is joined with a backslash, so with the assembly in C:\App the file is
                 // C:\App\SchedulerConfig.xml.
                 setupFile = path+@"\SchedulerConfig.xml";
            }

            return setupFile;
        }
		/// <summary>
		/// Reads the copy of SchedulerConfig.xml embedded in the Butler.Library.GUI assembly. A
		/// deserialization error is logged to the console and rethrown to the Instance getter,
		/// which does not catch it.
		/// </summary>
		private static SchedulerDefaultSetup LoadFromResourceFile()
		{
            SchedulerDefaultSetup config = null;

            StreamResourceInfo info = Application.GetResourceStream(new Uri("Butler.Library.GUI;component/Scheduler_GUI/SchedulerConfig.xml", UriKind.RelativeOrAbsolute));

            if (info != null)
            {
                try
                {

                    XmlSerializer ser = new XmlSerializer(typeof(SchedulerDefaultSetup));
                    TextReader tr = new StreamReader(info.Stream);
                    config = (SchedulerDefaultSetup)ser.Deserialize(tr);
                    tr.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Failed to deserialize. Reason: " + ex.Message);
                    throw;
                }
            }
			return config;
		}


		// Static method to load the configuration
		//
        private static SchedulerDefaultSetup Load()
        {
            SchedulerDefaultSetup config = null;

            // A missing file gives null, which sends the Instance getter on to the embedded
            // resource.
            String setupFile = GetSetupFile();

            /* file existence verification*/
            if (File.Exists(setupFile) == false)
                return config;
            // Opening the file happens outside the try, so an I/O error here goes to the Instance
            // getter's catch. A malformed file is only logged and gives null.
            StreamReader stream = new StreamReader(setupFile);
            if (stream != null)
            {
                try
                {
                        XmlSerializer ser = new XmlSerializer(typeof(SchedulerDefaultSetup));
                        config = (SchedulerDefaultSetup)ser.Deserialize(stream);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Failed to deserialize. Reason: " + ex.Message);
                }
                finally
                {
                    // Closing in finally releases the file even when deserialization fails.
                    stream.Close();
                }
            }
            return config;

        }
        /// <summary>
        /// Overwrites the setup file with the whole current setup; the Instance getter swallows any
        /// I/O or serialization exception it throws.
        /// </summary>
        private void Save()
        {
            String setupFile = GetSetupFile();

            /* saving the xml file */
            if (!String.IsNullOrEmpty(setupFile))
            {
                XmlSerializer ser = new XmlSerializer(typeof(SchedulerDefaultSetup));
                TextWriter tw = new StreamWriter(setupFile);
                ser.Serialize(tw, this);
                tw.Close();
            }

        }
    }
}
