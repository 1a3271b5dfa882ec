/*
 * Holds a state value together with descriptive properties and notifies listeners when either
 * changes. Assigning a Value that is not equal to the current one does three things in order: it
 * stamps Modified, it copies type, information and description from attributes on the matching
 * enum member, and then it raises StateChanged. Each copied property raises PropertyChanged only
 * if it differs. TraceStateItem subscribes to both events on itself and records each change as a
 * TraceItem, so entries for attribute-driven properties land before the Value entry of the same
 * assignment. GenericTraceStateItem adds a typed view of Value, and a nested renderer lists all
 * properties when the item is traced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DRAVOLIO.XTrace.Rendering.Renderer;
using DRAVOLIO.XTrace.Rendering.Core;
using System.Reflection;
using DRAVOLIO.XTrace.Rendering;

namespace Welrelia.Core.Common.Statemanagement
{
	/// <summary>
	/// Base for state items; each instance gets a sequential ID and an action collection bound to
	/// it at construction.
	/// </summary>
	public abstract class AbstractStateItem : IStateItem
	{
		#region Static Members

		/// <summary>
		/// Runs once before the type is first used and registers AbstractStateItemRenderer with the
		/// RenderManager instance, so items of this type are rendered by it.
		/// </summary>
		static AbstractStateItem()
		{
			RenderManager.GetInstance().AddRenderer(typeof(AbstractStateItem), typeof(AbstractStateItemRenderer));
		}

		/// <summary>
		/// Shared by all derived types and incremented once per construction, so the first item
		/// created in the process gets ID 1, the second ID 2, and so on.
		/// </summary>
		private static int InstanceCounter = 0;

		/// <summary>
		/// Logger for exceptions
		/// </summary>
		internal static readonly log4net.ILog IlogException =
			log4net.LogManager.GetLogger("Logger.Exception");

		#endregion

		#region Events

		/// <summary>
		/// Provides information if the value of the stateitem is modified
		/// </summary>
		[field: NonSerialized]
		public event EventHandler StateChanged = null;

		/// <summary>
		/// Provides information if the stateitem is handled by the statemachine
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Handled = null;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged = null;

		[field: NonSerialized]
		public event StartHandlingEventHandler<IStateItemContextInfo> StartHandling = null;


		#endregion		

		#region Constructors

		protected AbstractStateItem()
		{
			// Connect ID
			InstanceCounter++;
			// Read after the increment, so IDs start at 1 and no ID is handed out twice within the
			// process.
			mID = InstanceCounter;

			// Create action collection
			mStateItemActions = new StateItemActionCollection(this);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Unique identifier of this stateitem
		/// </summary>
		public int ID
		{
			get { return mID; }
		}

		/// <summary>
		/// The setter compares with Equals, so assigning an equal value raises no events and leaves
		/// Modified untouched. Example: an item holding 5 that is assigned 5 again does nothing;
		/// assigned 6, it stamps Modified, refreshes the attribute properties and raises
		/// StateChanged.
		/// </summary>
		public object Value
		{
			get
			{
				return mValue;
			}
			set
			{
				if ( value != null )
				{
					if ( !value.Equals( mValue ) )
					{
						mValue = value;
						Modified = DateTime.Now;
						// Runs before StateChanged so that handlers already see the description,
						// information and type that belong to the new value.
						UpdatePropertiesFromAttributes();
						OnStateChanged( null );
					}
				}
				else
				{
					// Clearing a non-null value counts as a change, while assigning null to an
					// item that is already null does nothing.
					if ( mValue != null && !mValue.Equals( value ) )
					{
						mValue = value;
						Modified = DateTime.Now;
						UpdatePropertiesFromAttributes();
						OnStateChanged( null );
					}
				}
			}
		}

		public virtual string Description
		{
			get
			{
				return mDescription;
			}
			set
			{
				if ( value != mDescription )
				{
					mDescription = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Description" ) );
				}
			}
		}

		public virtual string DetailedDescription
		{
			get
			{
				return mDetailedDescription;
			}
			set
			{
				if ( value != mDetailedDescription )
				{
					mDetailedDescription = value;
					OnPropertyChanged(new PropertyChangedEventArgs("DetailedDescription"));
				}
			}
		}

		public StateItemType StateItemType
		{
			get
			{
				return mStateItemType;
			}
			set
			{
				if ( value != mStateItemType )
				{
					mStateItemType = value;
					OnPropertyChanged(new PropertyChangedEventArgs("StateItemType"));
				}
			}
		}

		public virtual string Information
		{
			get
			{
				return mInformation;
			}
			set
			{
				if ( value != mInformation )
				{
					mInformation = value;
					OnPropertyChanged(new PropertyChangedEventArgs("Information"));
				}
			}
		}

		/// <summary>
		/// Gets or sets the last date this item has been modified
		/// </summary>
		public virtual DateTime Modified
		{
			get
			{
				return mModified;
			}
			set
			{
				mModified = value;
			}
		}

		/// <summary>
		/// Actions which can happen by this item
		/// </summary>
		public StateItemActionCollection Actions
		{
			get
			{
				return mStateItemActions;
			}
		}

		/// <summary>
		/// Gets or sets wether this item should be handled automatically
		/// </summary>
		public bool AutoHandle
		{
			get
			{
				return mAutoHandle;
			}
			set
			{
				mAutoHandle = value;
			}
		}

		#endregion

		#region Trigger

		/// <summary>
		/// Switchs the state of the item to handled.
		/// </summary>
		public void OnHandled()
		{
			if ( Handled != null )
				Handled( this, null );
		}

		/// <summary>
		/// Raises the StateChanged event. The classes deriving from AbstractStateItem don't raise this event
		/// but call the Value property setter.
		/// This method shouldn't be called from public context.		
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnStateChanged( EventArgs e )
		{
			if ( StateChanged != null )
				StateChanged( this, e );
		}

		#endregion

		#region Properties Bag

		public StateItemRenderer Renderer
		{
			get { return mRenderer; }
			set { mRenderer = value; }
		}

		/// <summary>
		/// Updates the properties of this stateitem from attribute found for the set value and enum value
		/// </summary>
		private void UpdatePropertiesFromAttributes()
		{			
			// Null carries no attributes, so after Value is cleared the previous description,
			// information and type stay as they were.
			if ( mValue == null )
			{
				return;
			}
			// A reflection failure is only logged at Info level on the exception logger; by then
			// the new value is already stored.
			try
			{
				// Get type of set value
				Type tValue = mValue.GetType();

				// Check if it is an enum
				if ( tValue.IsSubclassOf( typeof( Enum ) ) )
				{
					// Look for field which is set. Then we have the value itself
					FieldInfo[] lstValueFields = tValue.GetFields();
					foreach ( FieldInfo field in lstValueFields )
					{
						// Values that are not enums skip this loop entirely. Among the enum's
						// public fields, only the member whose value equals Value contributes
						// attributes; for a value equal to a member named Red, only the attributes
						// on Red are applied.
						if ( field.GetValue( Value ).Equals( Value ) )
						{
							// Get all custom attributes
							object[] customAttributes = field.GetCustomAttributes( true );
							foreach ( Attribute attr in customAttributes )
							{
								SetPropertyFromAttribute( attr );
							}
						}
					}
				}
			}
			catch ( Exception ex )
			{
				if ( IlogException.IsInfoEnabled )
					IlogException.Info( "AbstractStateItem.UpdatePropertiesFromAttributes", ex );
			}
		}

		/// <summary>
		/// Sets the poperties of the stateitem from attribute
		/// </summary>
		/// <param name="attr"></param>
		protected virtual void SetPropertyFromAttribute( Attribute attr )
		{
			if ( attr == null )
				return;

			// The type must match exactly, so a subclass of one of these attributes is ignored
			// here; derived items can override this method to handle further attribute types. Each
			// assignment goes through the property setter and raises PropertyChanged only when the
			// new value differs.
			if ( attr.GetType() == typeof( StateItemTypeAttribute ) )
			{
				StateItemType = ( attr as StateItemTypeAttribute ).ItemType;
			}
			if ( attr.GetType() == typeof( StateItemInformationAttribute ) )
			{
				Information = ( attr as StateItemInformationAttribute ).Information;
			}
			if ( attr.GetType() == typeof( StateItemDescriptionAttribute ) )
			{
				Description = ( attr as StateItemDescriptionAttribute ).Description;
			}
		}

		#endregion

		#region Machine Actions

		/// <summary>
		/// Passes the item as sender and the context info unchanged to StartHandling subscribers;
		/// with no subscribers it does nothing.
		/// </summary>
		public virtual void OnStartHandling<TContextInfo>( TContextInfo info ) where TContextInfo : IStateItemContextInfo
		{
			if ( StartHandling != null )
				StartHandling( this, info );
		}

		#endregion

		#region Eventtriggering

		/// <summary>
		/// Raises PropertyChanged event
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			if ( PropertyChanged != null )
			{
				PropertyChanged( this, e );
			}
		}

		#endregion

		/// <summary>
		/// Emits every public property of an AbstractStateItem as a named parameter. Any other
		/// field value is reported through EmitError with its assembly-qualified type name.
		/// </summary>
		[ CLSCompliant( false ) ]
		public class AbstractStateItemRenderer : IStructRenderer
		{


			#region IStructRenderer Members

			public void EmitElement( IStructRendererContext ctx )
			{
				if ( ctx.FieldValue is AbstractStateItem )
				{
					AbstractStateItem stateItem = ( AbstractStateItem ) ctx.FieldValue;
					ctx.EmitParameter( "Information", stateItem.Information );
					ctx.EmitParameter( "Description", stateItem.Description );
					ctx.EmitParameter( "DetailedDescription", stateItem.DetailedDescription );
					ctx.EmitParameter( "ID", stateItem.ID );
					ctx.EmitParameter( "Modified", stateItem.Modified );
					ctx.EmitParameter( "StateItemType", stateItem.StateItemType );
					ctx.EmitParameter( "Value", stateItem.Value );
					ctx.EmitParameter( "AutoHandle", stateItem.AutoHandle );
					ctx.EmitParameter( "Actions", stateItem.Actions );
				}
				else
				{
					ctx.EmitError( "<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName + " is not a AbstractStateItem >>>" );
				}
			}

			#endregion
		}

		#region Internal Members

		/// <summary>
		/// Assigned once in the constructor from InstanceCounter.
		/// </summary>
		private readonly int mID;

		private object mValue = null;
		private string mDescription = null;
		private string mDetailedDescription = null;		
		private string mInformation = null;
		private DateTime mModified;
		/// <summary>
		/// Stays None until an attribute on the value or a caller sets it.
		/// </summary>
		private StateItemType mStateItemType = StateItemType.None;

		private readonly StateItemActionCollection mStateItemActions;
		private StateItemRenderer mRenderer = null;
		private bool mAutoHandle = false;

		#endregion
	}

	#region TraceStateItem

	/// <summary>
	/// StateItem which stores its changes during interaction
	/// </summary>
	public class TraceStateItem : AbstractStateItem
	{
		#region Constructor
		/// <summary>
		/// The item subscribes to its own events, so every value or property change is recorded
		/// while the matching trace flag is on. The list is created before subscribing because the
		/// handlers write into it.
		/// </summary>
		public TraceStateItem()
		{
			mTraceItems = new NotifyingList<TraceItem>();

			StateChanged += TraceBackStateItemStateChangedEventHandler;
			PropertyChanged += TraceBackStateItemPropertyChangedEventHandler;
		}

		#endregion

		#region Internal Members

		/// <summary>
		/// Records the name of the changed property; a null event argument yields a TraceItem
		/// without a property name. The 100-entry trim runs only in the value handler, not here.
		/// </summary>
		private void TraceBackStateItemPropertyChangedEventHandler( object sender, PropertyChangedEventArgs e )
		{
			if ( mTracePropertyChanges )
			{
				if ( e != null )
				{
					mTraceItems.Add( new TraceItem( this, e.PropertyName ) );
				}
				else
				{
					mTraceItems.Add( new TraceItem( this ) );
				}
			}
		}

		private void TraceBackStateItemStateChangedEventHandler( object sender, EventArgs e )
		{
			if ( mTraceValueChanges )
			{
				try
				{
					// Removes the oldest entries until fewer than 100 remain, then the finally
					// block adds the Value entry, even if a removal throws. Example: with 100
					// entries, one is removed and the new entry brings the count back to 100.
					while ( mTraceItems.Count >= 100 )
					{
						// List in this class is constraint to 100 items
						mTraceItems.RemoveAt( 0 );
					}
				}
				finally
				{
					// Add new item for this change
					mTraceItems.Add( new TraceItem( this, "Value" ) );
				}
			}
		}

		#endregion

		#region Properties

		/// <remarks>List will contain a max. of 100 items. An item is deleted if 100 is reached. 
		/// This ensures that the list wont blow up to much</remarks>
		public NotifyingList<TraceItem> TraceItems
		{
			get { return mTraceItems; }
		}

		/// <summary>
		/// Gets or sets wether changes of the value are stored or not
		/// </summary>
		public bool TraceValueChanges
		{
			get { return mTraceValueChanges; }
			set { mTraceValueChanges = value; }
		}

		/// <summary>
		/// Gets or sets wether changes of the properties are stored or not
		/// </summary>
		public bool TracePropertyChanges
		{
			get { return mTracePropertyChanges; }
			set { mTracePropertyChanges = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds an entry without a property name on demand. This ignores both trace flags and does
		/// no trimming.
		/// </summary>
		public virtual void CreateTraceItem()
		{
			mTraceItems.Add( new TraceItem( this ) );
		}

		#endregion

		#region Private Data And Properties

		private NotifyingList<TraceItem> mTraceItems;

		private bool mTraceValueChanges = true;
		private bool mTracePropertyChanges = true;

		#endregion
	}
	/// <summary>
	/// The 'new' modifier hides the base property, so code holding the item as AbstractStateItem
	/// still sees the object-typed Value. Both properties read and write the same stored value, and
	/// setting it here goes through the same change detection and events.
	/// </summary>
	public class GenericTraceStateItem<V> : TraceStateItem
	{
		public new V Value
		{
			get { return base.Value == null ? default( V ) : ( V ) base.Value; }
			set { base.Value = value; }
		}
	}

	#endregion
}
