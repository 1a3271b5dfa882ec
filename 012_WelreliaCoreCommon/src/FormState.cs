/*
 * Saves a form's window state and restore bounds to an XML file and applies them again later. The
 * constructor hooks the form's Load event to Load() and FormClosing to Save(), which hand off to
 * OnLoad and OnSave with the path given to the base class. After loading, the position is pulled
 * back whenever it would lie outside the screen the form is on.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace Welrelia.Core.Common
{
	public class FormState : ControlState
	{
		#region Constants

		/// <summary>
		/// Root element name
		/// </summary>
		private const string ROOT_ELEMENT = "State";

		/// <summary>
		/// Node name for left property
		/// </summary>
		private const string NODE_LEFT = "Left";

		/// <summary>
		/// Node name for top property
		/// </summary>
		private const string NODE_TOP = "Top";

		/// <summary>
		/// Node name for width property
		/// </summary>
		private const string NODE_WIDTH = "Width";

		/// <summary>
		/// Node name for height property
		/// </summary>
		private const string NODE_HEIGHT = "Height";
		
		/// <summary>
		/// Node name for window state property
		/// </summary>
		private const string NODE_WINDOWSTATE = "WindowState";

		#endregion

		#region Constructors

		public FormState( Form owner, string path )
			: base( path )
		{
			if ( owner == null )
			{
				throw new ArgumentNullException( "owner" );
			}

			mOwner = owner;

			// With these handlers, the state is restored every time the form loads and saved on
			// every close attempt, even if another handler cancels the close.
			mOwner.Load += OwnerLoadEventHandler;
			mOwner.FormClosing += new FormClosingEventHandler( OwnerFormClosingEventHandler );
		}

		#endregion

		#region Stateful

		protected override void OnSave( string path )
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;

			using ( XmlWriter xw = XmlWriter.Create( path, settings ) )
			{
				xw.WriteStartElement( ROOT_ELEMENT );

				xw.WriteElementString( NODE_WINDOWSTATE, mOwner.WindowState.ToString() );
				// A minimized or maximized form's live bounds are not the size it returns to, so
				// RestoreBounds is written instead. WindowState is always written first.
				if ( mOwner.WindowState == FormWindowState.Normal )
				{
					xw.WriteElementString( NODE_LEFT, mOwner.Left.ToString() );
					xw.WriteElementString( NODE_TOP, mOwner.Top.ToString() );
					xw.WriteElementString( NODE_WIDTH, mOwner.Width.ToString() );
					xw.WriteElementString( NODE_HEIGHT, mOwner.Height.ToString() );
				}
				else
				{
					// Take the bounds of the formular when formular is minimized or maximized
					xw.WriteElementString( NODE_LEFT, mOwner.RestoreBounds.Left.ToString() );
					xw.WriteElementString( NODE_TOP, mOwner.RestoreBounds.Top.ToString() );
					xw.WriteElementString( NODE_WIDTH, mOwner.RestoreBounds.Width.ToString() );
					xw.WriteElementString( NODE_HEIGHT, mOwner.RestoreBounds.Height.ToString() );
				}

				xw.WriteEndElement();
				xw.Flush();
				xw.Close();
			}
		}

		protected override void OnLoad( string path )
		{
			// An element missing from the file leaves its value at 0, while an element with an
			// unparsable number falls back to the form's current value.
			int left = 0;
			int top = 0;
			int width = 0;
			int height = 0;
			FormWindowState windowState = FormWindowState.Normal;

			// Any failure while reading returns without touching the form. This includes a missing
			// file or a child node that is not an element, which fails the XmlElement cast.
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.Load( path );

				XmlElement xmlRoot = xmlDoc.DocumentElement;

				foreach ( XmlElement xmlElement in xmlRoot.ChildNodes )
				{
					switch ( xmlElement.Name )
					{
						case NODE_LEFT:
							if ( !int.TryParse( xmlElement.InnerText, out left ) )
								left = mOwner.Left;
							break;
						case NODE_TOP:
							if ( !int.TryParse( xmlElement.InnerText, out top ) )
								top = mOwner.Top;
							break;
						case NODE_WIDTH:
							if ( !int.TryParse( xmlElement.InnerText, out width ) )
								width = mOwner.Width;
							break;
						case NODE_HEIGHT:
							if ( !int.TryParse( xmlElement.InnerText, out height ) )
								height = mOwner.Height;
							break;
						case NODE_WINDOWSTATE:
							try
							{
								windowState = ( FormWindowState ) Enum.Parse( typeof( FormWindowState ), xmlElement.InnerText );
							}
							catch
							{
								windowState = mOwner.WindowState;
							}
							break;
					}
				}
			}
			catch
			{
				return;
			}

			mOwner.Top = top;
			mOwner.Left = left;
			mOwner.Height = height;
			mOwner.Width = width;

			mOwner.WindowState = windowState;

			Screen currentScreen = Screen.FromHandle( mOwner.Handle );

			// Check Top Boundary
			if ( mOwner.Top < currentScreen.Bounds.Top || mOwner.Top + mOwner.Height > currentScreen.Bounds.Top + currentScreen.Bounds.Height )
			{
				// Owner is drawn outside visible screen
				mOwner.Top = currentScreen.Bounds.Top;
			}

			// Horizontally, only 60 pixels of the window need to stay on screen. Example: on a
			// screen from 0 to 1920, Left 1880 gives 1880 + 60 = 1940 > 1920, so Left becomes 0;
			// Left -700 with Width 800 gives 40, which is not below 0, so Left stays.
			if ( mOwner.Left + mOwner.Width - 60 < currentScreen.Bounds.Left ||
				 mOwner.Left + 60 > currentScreen.Bounds.Left + currentScreen.Bounds.Width )
			{
				mOwner.Left = currentScreen.Bounds.Left;
			}
		}

		#endregion

		#region EventHandler

		private void OwnerFormClosingEventHandler( object sender, FormClosingEventArgs e )
		{
			Save();
		}	

		private void OwnerLoadEventHandler( object sender, EventArgs e )
		{
			Load();
		}


		#endregion		

		#region Internal Data

		private Form mOwner;

		#endregion
	}
}
