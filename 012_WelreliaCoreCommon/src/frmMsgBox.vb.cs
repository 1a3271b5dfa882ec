/*
 * Message-box form used through one shared default instance, which DefInstance creates on demand
 * or after disposal. A button click stores that button's index in the btn array and hides the
 * form, so the instance and its answer outlive the dialog. Dispose runs the terminate hook once
 * before releasing the designer components.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
namespace Welrelia.Core.Common
{
	internal class frmMsgBox : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				// The flag keeps the terminate hook from running a second time when Dispose(true)
				// is called again.
				if (!fTerminateCalled)
				{
					Form_Terminate_Renamed();
					fTerminateCalled = true;
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		static private frmMsgBox m_vb6FormDefInstance;
        static private bool m_InitializingDefInstance;
		#region "Windows Form Designer generated code "
		public frmMsgBox() : base()
		{
			if (m_vb6FormDefInstance == null)
			{
                // This is true only while the DefInstance getter is building a form, so only that
                // form is adopted here. A form created elsewhere becomes the default only if it is
                // the entry-point type.
                if (m_InitializingDefInstance)
                {
                    m_vb6FormDefInstance = this;
                }
                else
                {
					try
					{
                        // EntryPoint can be null, for example when the assembly is loaded as a
                        // library. The exception that follows is logged at Info, and construction
                        // continues.
                        if (System.Reflection.Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == this.GetType())
						{
							m_vb6FormDefInstance = this;
						}
					}
					catch (System.Exception ex)
					{
                        if (ilogException.IsInfoEnabled)
                            ilogException.Info("frmMsgBox.ctor", ex);
					}
				}
			}
            //This call is required by the Windows Form Designer.
			InitializeComponent();
            this.Form_Initialize_Renamed();
        }

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.Button _btn_0;
		public System.Windows.Forms.Label lblMsg;
		public System.Windows.Forms.Label lbl;
		public Microsoft.VisualBasic.Compatibility.VB6.ButtonArray btn;
		public System.Windows.Forms.MenuItem mnuProtocolSteuerung;
		public System.Windows.Forms.MenuItem mnuProtocolHost;
		public System.Windows.Forms.MenuItem mnuProtocolDrucker;
		public System.Windows.Forms.MenuItem mnuProtocol;
		public System.Windows.Forms.MainMenu MainMenu1;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMsgBox));
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ToolTip1.Active = true;
			this._btn_0 = new System.Windows.Forms.Button();
			this.lblMsg = new System.Windows.Forms.Label();
			this.lbl = new System.Windows.Forms.Label();
			this.btn = new Microsoft.VisualBasic.Compatibility.VB6.ButtonArray(this.components);
			this.MainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuProtocol = new System.Windows.Forms.MenuItem();
			this.mnuProtocolSteuerung = new System.Windows.Forms.MenuItem();
			this.mnuProtocolHost = new System.Windows.Forms.MenuItem();
			this.mnuProtocolDrucker = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)this.btn).BeginInit();
			this.Text = "Form1";
			this.ClientSize = new System.Drawing.Size(389, 200);
			this.Location = new System.Drawing.Point(14, 38);
			this.ControlBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Enabled = true;
			this.KeyPreview = false;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = true;
			this.HelpButton = false;
			this.WindowState = System.Windows.Forms.FormWindowState.Normal;
			this.Name = "frmMsgBox";
			this._btn_0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CancelButton = this._btn_0;
			this._btn_0.Text = "Command1";
			this.AcceptButton = this._btn_0;
			this._btn_0.Size = new System.Drawing.Size(102, 32);
			this._btn_0.Location = new System.Drawing.Point(90, 98);
			this._btn_0.TabIndex = 0;
			this._btn_0.Visible = false;
			this._btn_0.BackColor = System.Drawing.SystemColors.Control;
			this._btn_0.CausesValidation = true;
			this._btn_0.Enabled = true;
			this._btn_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._btn_0.Cursor = System.Windows.Forms.Cursors.Default;
			this._btn_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._btn_0.TabStop = true;
			this._btn_0.Name = "_btn_0";
			this.lblMsg.Text = "Label1";
			this.lblMsg.Size = new System.Drawing.Size(199, 47);
			this.lblMsg.Location = new System.Drawing.Point(128, 30);
			this.lblMsg.TabIndex = 2;
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblMsg.BackColor = System.Drawing.SystemColors.Control;
			this.lblMsg.Enabled = true;
			this.lblMsg.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblMsg.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblMsg.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblMsg.UseMnemonic = true;
			this.lblMsg.Visible = true;
			this.lblMsg.AutoSize = true;
			this.lblMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMsg.Name = "lblMsg";
			this.lbl.Text = "Label1";
			this.lbl.Size = new System.Drawing.Size(40, 17);
			this.lbl.Location = new System.Drawing.Point(8, 98);
			this.lbl.TabIndex = 1;
			this.lbl.Visible = false;
			this.lbl.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lbl.BackColor = System.Drawing.SystemColors.Control;
			this.lbl.Enabled = true;
			this.lbl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl.Cursor = System.Windows.Forms.Cursors.Default;
			this.lbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lbl.UseMnemonic = true;
			this.lbl.AutoSize = true;
			this.lbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbl.Name = "lbl";
			this.mnuProtocol.Text = "11303";
			this.mnuProtocol.Visible = false;
			this.mnuProtocol.Checked = false;
			this.mnuProtocol.Enabled = true;
			this.mnuProtocol.MdiList = false;
			this.mnuProtocolSteuerung.Text = "11210";
			this.mnuProtocolSteuerung.Shortcut = Shortcut.CtrlS;
			this.mnuProtocolSteuerung.Checked = false;
			this.mnuProtocolSteuerung.Enabled = true;
			this.mnuProtocolSteuerung.Visible = true;
			this.mnuProtocolSteuerung.MdiList = false;
			this.mnuProtocolHost.Text = "11300";
			this.mnuProtocolHost.Shortcut = Shortcut.CtrlH;
			this.mnuProtocolHost.Checked = false;
			this.mnuProtocolHost.Enabled = true;
			this.mnuProtocolHost.Visible = true;
			this.mnuProtocolHost.MdiList = false;
			this.mnuProtocolDrucker.Text = "11310";
			this.mnuProtocolDrucker.Shortcut = Shortcut.CtrlD;
			this.mnuProtocolDrucker.Checked = false;
			this.mnuProtocolDrucker.Enabled = true;
			this.mnuProtocolDrucker.Visible = true;
			this.mnuProtocolDrucker.MdiList = false;
			this.Controls.Add(_btn_0);
			this.Controls.Add(lblMsg);
			this.Controls.Add(lbl);
			this.btn.SetIndex(_btn_0, Convert.ToInt16(0));
			((System.ComponentModel.ISupportInitialize)this.btn).EndInit();
			this.mnuProtocol.Index = 0;
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{this.mnuProtocol});
			this.mnuProtocolSteuerung.Index = 0;
			this.mnuProtocolHost.Index = 1;
			this.mnuProtocolDrucker.Index = 2;
			this.mnuProtocol.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{this.mnuProtocolSteuerung, this.mnuProtocolHost, this.mnuProtocolDrucker});
			this.Menu = this.MainMenu1;
			this.btn.Click += new System.EventHandler(this.btn_Click);
		}
		
		static public frmMsgBox DefInstance
		{
			get
			{
                // A disposed instance is replaced with a new form, so the getter never returns a
                // disposed form.
                if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
                {
                    m_InitializingDefInstance = true;
                    m_vb6FormDefInstance = new frmMsgBox();
                    m_InitializingDefInstance = false;
                }
                return m_vb6FormDefInstance;
			}
			set
			{
				// Assigning null makes the next get build a fresh form.
				m_vb6FormDefInstance = value;
			}
		}
        #endregion
        #region "Upgrade Support "
        #region "Fields"
		private bool fTerminateCalled = false;
		#endregion
        private void Form_Initialize_Renamed()
		{
        }
		private void Form_Terminate_Renamed()
		{
		}
		#endregion
        #region "Upgrade Support "
        internal static readonly log4net.ILog ilogException = log4net.LogManager.GetLogger("Logger.Exception");
        /// <summary>
        /// This starts at 0, which is also the index of _btn_0, so a value of 0 alone does not show
        /// that a button was pressed.
        /// </summary>
        private int m_Btn = 0; // holds the number of pressed button
        /// <summary>
        /// hides the message box
        /// </summary>
        /// <param name="eventSender">button pressed</param>
        /// <param name="eventArgs"></param>
        private void btn_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// GetIndex maps the sender back to the index given by SetIndex, so _btn_0 gives 0.
			int index = this.btn.GetIndex((System.Windows.Forms.Button) eventSender);
			// get the index of the pressed button
			m_Btn = index; // set the flag for the return value
			// Hide, not Close, leaves the form undisposed, so DefInstance keeps returning this
			// object with m_Btn set.
			this.Hide(); // hide the form in MsgBox
		}
		#endregion
	}
}
