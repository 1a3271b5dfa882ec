/*
 * Holds the application-wide state of an instrument application: power, user level with its
 * derived mode, machine and application state, wizard, import/export and flash flags, and
 * persistence flags. Derived classes supply the abstract state properties and raise their change
 * events through the protected On methods; the static Instance is assigned elsewhere. Setters that
 * guard on change raise their event only when the value differs, while PowerState notifies on
 * every assignment. A companion renderer, registered when the type is first used, writes the main
 * values into trace output.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DRAVOLIO.XTrace.Rendering;
using log4net;
using DRAVOLIO.XTrace.Rendering.Core;

namespace Welrelia.Core.Common
{
	/// <summary>
	/// Writes five ApplicationInfo values as named parameters, or an error naming the actual type
	/// when given another object.
	/// </summary>
	[CLSCompliant(false)]
	public class ApplicationInfoRenderer : DRAVOLIO.XTrace.Rendering.Renderer.IStructRenderer
	{
		public void EmitElement(IStructRendererContext ctx)
		{
			if(ctx.FieldValue is ApplicationInfo)
			{
				ApplicationInfo value=(ApplicationInfo)ctx.FieldValue;

				ctx.EmitParameter("CurrentApplicationState",value.CurrentApplicationState );
				ctx.EmitParameter("CurrentUserLevel",value.CurrentUserLevel );
				ctx.EmitParameter("ExecutionDirectory",value.ExecutionDirectory );
				ctx.EmitParameter("Mode",value.Mode );
				ctx.EmitParameter("PowerState",value.PowerState );
			
			}
			else
			{
				ctx.EmitError("<<< "+ctx.FieldValue.GetType().AssemblyQualifiedName+" is not a ApplicationInfo >>>");
			}	
		}
	}

	public abstract class ApplicationInfo
	{
		public enum PowerStateType
		{
			OFF = 0,
			ON = 1
		}

		#region Member variables

		/// <summary>
		/// The events use explicit add/remove over these private fields so the class can test and
		/// invoke them directly, including from its protected raise methods.
		/// </summary>
		private PowerStateChangedDelegate mOnPowerStateChangedDelegate;
		private EventHandler mOnApplicationModeChanged;
		private EventHandler mOnUserChanged;
		private EventHandler mOnApplicationStateChanged;
		private EventHandler mOnMachineOperationStateChanged;
		private EventHandler mOnFlashModeChanged;
		private InitFinishedDelegate mOnInitFinished;

		/// <summary>
		/// Starts as User (0), so Mode is UserMode until a level is set.
		/// </summary>
		private UserLevel mCurrentUserLevel;

		#endregion

		#region Class init
		static ApplicationInfo()
		{
			// Runs once before the first use of ApplicationInfo, so rendering support exists
			// before any instance is traced.
			DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(ApplicationInfo),typeof(ApplicationInfoRenderer));
		}
		#endregion

		public enum ApplicationMode
		{
			UserMode = 0,
			ServiceMode = 1
		}

		public bool UsingLoadedRacksAndTubes
		{
			get;
			set;
		}

		public bool CurrentlyLoadingRacksAndTubes
		{
			get;
			set;
		}

		#region Events
		public event PowerStateChangedDelegate PowerStateChangedEvent
		{
			add
			{
				this.mOnPowerStateChangedDelegate += value;
			}
			remove
			{
				this.mOnPowerStateChangedDelegate -= value;
			}
		}

		public event EventHandler ApplicationModeChanged
		{
			add
			{
				this.mOnApplicationModeChanged += value;
			}
			remove
			{
				this.mOnApplicationModeChanged -= value;
			}
		}

		public event EventHandler UserChanged
		{
			add
			{
				this.mOnUserChanged += value;
			}
			remove
			{
				this.mOnUserChanged -= value;
			}
		}

		public event EventHandler ApplicationStateChanged
		{
			add
			{
				this.mOnApplicationStateChanged += value;
			}
			remove
			{
				this.mOnApplicationStateChanged -= value;
			}
		}

		public event EventHandler MachineOperationStateChanged
		{
			add
			{
				this.mOnMachineOperationStateChanged += value;
			}
			remove
			{
				this.mOnMachineOperationStateChanged -= value;
			}
		}

		public event EventHandler FlashModeChanged
		{
			add
			{
				this.mOnFlashModeChanged += value;
			}
			remove
			{
				this.mOnFlashModeChanged -= value;
			}
		}

		public event InitFinishedDelegate InitFinishedEvent
		{
			add
			{
				this.mOnInitFinished += value;
			}
			remove
			{
				this.mOnInitFinished -= value;
			}
		}

		#endregion

		/// <summary>
		/// Public, so any caller can announce completion; it does nothing when there are no
		/// subscribers.
		/// </summary>
		public void OnInitFinished()
		{
			if (mOnInitFinished != null)
			{
				mOnInitFinished();
			}
		}

		#region Properties
		public abstract bool NoInitNeeded{get;set;}

		public PowerStateType PowerState
		{
			get { return this.mPowerState; }
			set
			{
				this.mPowerState = value;
				if (mOnPowerStateChangedDelegate != null)
				{
					// Raised on every assignment, even when the value is unchanged.
					this.mOnPowerStateChangedDelegate();
				}
			}
		}

		public static ApplicationInfo Instance
		{
			get;
			set;
		}

		public ApplicationMode Mode
		{
			get
			{
				// Service and Administrator map to ServiceMode; User and any undefined value map
				// to UserMode.
				switch (CurrentUserLevel)
				{
					case UserLevel.Service:
					case UserLevel.Administrator:
						return ApplicationInfo.ApplicationMode.ServiceMode;
					case UserLevel.User:
						return ApplicationInfo.ApplicationMode.UserMode;
					default:
						return ApplicationInfo.ApplicationMode.UserMode;
				}
			}
		}

		public abstract ApplicationState CurrentApplicationState
		{
			get;
			set;
		}

		public UserLevel CurrentUserLevel
		{
			get
			{
				return this.mCurrentUserLevel;
			}
			set
			{
				// Assigning the current level is ignored entirely: no log entry and no events.
				if (mCurrentUserLevel!=value)
				{
					// Logs the new and old level under the Application.UserLevel logger before
					// anything changes.
					log4net.ILog log = log4net.LogManager.GetLogger("Application.UserLevel");
                    log.Debug(new Render(new Render("new UserLevel", value),
                                         new Render("old UserLevel", mCurrentUserLevel)));

					// Mode is read before the assignment so it can be compared afterwards.
					// Example: going from User to Service flips UserMode to ServiceMode and raises
					// both events; going from Service to Administrator keeps ServiceMode, so only
					// UserChanged fires.
					ApplicationInfo.ApplicationMode oldApplicationMode = Mode;
					mCurrentUserLevel = value;

					if (mOnUserChanged != null)
					{
						// Handlers receive null EventArgs here and in the other On methods.
						mOnUserChanged(this, null);
					}


					if (oldApplicationMode != this.Mode)
					{
						if (mOnApplicationModeChanged != null)
						{
							mOnApplicationModeChanged(this, null);
						}
					}
				}
				 
			}
		}

		protected void OnApplicationStateChanged()
		{
			if (mOnApplicationStateChanged != null)
			{
				mOnApplicationStateChanged(this, null);
			}
		}

		public abstract MachineOperationState CurrentMachineOperationState
		{
			get;
			set;
		}

		/// <summary>
		///Check if we are in an active state of the application
		/// </summary>
		public bool AllInitialized
		{
			get
			{
				// Error still counts as initialized; any value not named in the enum, such as 5,
				// falls through to false.
				switch (CurrentMachineOperationState)
				{
					case ApplicationInfo.MachineOperationState.Uninitialized:
					case ApplicationInfo.MachineOperationState.Initializing:
						return false;
					case ApplicationInfo.MachineOperationState.Error:
					case ApplicationInfo.MachineOperationState.Running:
					case ApplicationInfo.MachineOperationState.Paused:
					case ApplicationInfo.MachineOperationState.GoingToRun:
					case ApplicationInfo.MachineOperationState.GoingToPause:
						return true;
				}
				return false;
			}
		}

		protected void OnMachineOperationStateChanged()
		{
			if (mOnMachineOperationStateChanged != null)
			{
				mOnMachineOperationStateChanged(this, null); 
			}
		}
		#endregion


		#region WizardIsOpen

		public event EventHandler WizardOpenChanged;

		private bool mWizardIsOpen;
		public bool WizardIsOpen
		{
			get { return mWizardIsOpen; }
			set 
			{
				if (mWizardIsOpen != value)
				{
					mWizardIsOpen = value;
					if(WizardOpenChanged!=null)
					{
						// Unlike the other events, this one passes a fresh EventArgs instead of
						// null.
						WizardOpenChanged(this, new EventArgs());
					}
				}
				 
			}
		}

		#endregion WizardIsOpen


		#region InImportExportMode

		public event EventHandler InImportExportModeChanged;

		private bool mInImportExportMode;
		public bool InImportExportMode
		{
			get { return mInImportExportMode; }
			set
			{
				if (mInImportExportMode != value)
				{
					mInImportExportMode = value;
					if (InImportExportModeChanged != null)
					{
						InImportExportModeChanged(this, null);
					}
				}

			}
		}

		#endregion InImportExportMode

		/// <summary>
		/// flag to indicate in a flash mode
		/// </summary>
		private bool mIsInFlashMode;
    public bool IsInFlashMode
    {
        get
        {
            return this.mIsInFlashMode;
        }
        set
        {
            // Uses the same change guard as the wizard and import/export flags, so
            // FlashModeChanged fires only on real transitions.
            if(mIsInFlashMode!=value)
            {
                mIsInFlashMode = value;
                if (mOnFlashModeChanged != null)
                {
                    mOnFlashModeChanged(this, null);
                }
            }
        }
    }


    public static string ControlStatesDirectory
    {
        get
        {
            // Builds LocalApplicationData/CompanyName/ProductName/ProductVersion from the Windows
            // Forms application metadata, so each product version gets its own folder.
            return Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), 
                System.Windows.Forms.Application.CompanyName +
                Path.DirectorySeparatorChar +  System.Windows.Forms.Application.ProductName + 
                Path.DirectorySeparatorChar + System.Windows.Forms.Application.ProductVersion);
        }
    }

    public static string GetControlStateFilePath(string fileName)
    {
        // Only combines paths; the directory is not created here.
        return Path.Combine(ControlStatesDirectory, fileName);
    }

    #region Persistation

    /// <summary>
    /// Sets both loading flags before a load or save. EndPersistation clears only
    /// CurrentlyLoadingRacksAndTubes, so UsingLoadedRacksAndTubes stays true afterwards. The mode
    /// argument is not examined here.
    /// </summary>
    public virtual void PreparePersistation(FileAccess mode)
    {
      UsingLoadedRacksAndTubes = true; //All subsequent access to latest defined rack content are related to tube-Transit/Load container
      CurrentlyLoadingRacksAndTubes = true; //all startup racks / tubes will be marked loaded!
    }

    public virtual void EndPersistation(FileAccess mode)
    {
      CurrentlyLoadingRacksAndTubes = false;
    }

    /// <summary>
    /// Access to files want to be written 
    /// </summary>
    /// <returns>diretory to log files</returns>
    public virtual string LoggingDirectory
    {
      get
      {
        // Read from DirectoryProvider on every access.
        return DirectoryProvider.LogDirectory().FullName;
      }
    }


      /// <summary>
    /// Directory holding our running program (abstarct)
    /// </summary>
    public virtual string ExecutionDirectory
    {
      get
      {
        // Falls back to the DirectoryProvider application directory until a value has been set.
        if (mExecutionDirectory == null)
          return DirectoryProvider.ApplicationDirectory().FullName;
        else
          return mExecutionDirectory;
      }
      set
      {
        // A path that does not exist throws DirectoryNotFoundException and leaves the stored value
        // unchanged; a null path throws from the DirectoryInfo constructor.
        DirectoryInfo d = new DirectoryInfo(value);
        if (!d.Exists)
        {
          throw new DirectoryNotFoundException();
        }
        mExecutionDirectory = value;
      }
    }
      #endregion
    /// <summary>
    /// Backing field for PowerState; it defaults to OFF, which is 0.
    /// </summary>
    private PowerStateType mPowerState;

    public enum UserLevel
    {
      User = 0,
      Service = 1,
      Administrator = 2
    }

    public delegate void PowerStateChangedDelegate();
    public delegate void InitFinishedDelegate();



    public enum ApplicationState
    {
      Loading = 0,
      Functional = 1,
      Shutdown = 2
    }

    public enum MachineOperationState
    {
      Uninitialized = 0,
      Initializing = 1,
      Error = 2,
      Running = 3,
      Paused = 4,
      GoingToRun = 7,
      GoingToPause = 8
    }

    /// <summary>
    /// Move modus of the gripper
    /// </summary>
    public enum MotionMode
    {
      Stop = 0,
      Normal = 1,
      Secure = 2
    }

    

    /// <summary>
    /// Derived classes decide the motion mode for the given object.
    /// </summary>
    public abstract MotionMode GetMotionMode(object o);

    public abstract void AfterApplicationBuild();

    private string mExecutionDirectory;
  }
}
