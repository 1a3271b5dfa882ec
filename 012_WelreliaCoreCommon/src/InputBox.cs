/*
 * Asks the user for either free text or a True/False choice and returns the answer as a string.
 * The caller passes a message, an optional title and a data type, may set InitialValue, and then
 * shows the form. OnLoad makes one of two overlapping input controls visible and pre-fills it, and
 * UserInput later reads from the control chosen by the same data type. The OK and Cancel buttons
 * carry DialogResult values, so a form shown with ShowDialog closes and returns whichever one was
 * pressed.
 */
namespace Welrelia.Core.Common
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public class InputBox : Form
  {
    /// <summary>
    /// Selects which input control OnLoad shows and which control UserInput reads.
    /// </summary>
    public enum InputDataType
    {
      // Garantie über die Reihenfolge im ComboBox
      // nicht löschen
      Text,
      Boolean,
    }


    #region Private Methods 

    // Initialisierung, hier sind alle Komponenten geschaltet 
    private void InitializeComponent()
    {
      this.mLabelMessage = new System.Windows.Forms.Label();
      this.mTextBoxInput = new System.Windows.Forms.TextBox();
      this.mButtonOk = new System.Windows.Forms.Button();
      this.mButtonCancel = new System.Windows.Forms.Button();
      this.mComboBoxYesNo = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // mLabelMessage
      // 
      this.mLabelMessage.AutoSize = true;
      this.mLabelMessage.Location = new System.Drawing.Point(13, 13);
      this.mLabelMessage.Name = "mLabelMessage";
      this.mLabelMessage.Size = new System.Drawing.Size(0, 13);
      this.mLabelMessage.TabIndex = 0;
      // 
      // mTextBoxInput
      // 
      this.mTextBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.mTextBoxInput.Location = new System.Drawing.Point(13, 107);
      this.mTextBoxInput.Name = "mTextBoxInput";
      this.mTextBoxInput.Size = new System.Drawing.Size(371, 20);
      this.mTextBoxInput.TabIndex = 1;

      // 
      // mButtonOk
      // 
      this.mButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.mButtonOk.Location = new System.Drawing.Point(198, 143);
      this.mButtonOk.Name = "mButtonOk";
      this.mButtonOk.Size = new System.Drawing.Size(75, 38);
      this.mButtonOk.TabIndex = 2;
      this.mButtonOk.Text = "&Ok";
      this.mButtonOk.UseVisualStyleBackColor = true;

      // 
      // mButtonCancel
      // 
      this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mButtonCancel.Location = new System.Drawing.Point(309, 143);
      this.mButtonCancel.Name = "mButtonCancel";
      this.mButtonCancel.Size = new System.Drawing.Size(75, 38);
      this.mButtonCancel.TabIndex = 3;
      this.mButtonCancel.Text = "&Cancel";
      this.mButtonCancel.UseVisualStyleBackColor = true;

      // 
      // mComboBoxYesNo
      // 
      this.mComboBoxYesNo.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.mComboBoxYesNo.FormattingEnabled = true;
      this.mComboBoxYesNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mComboBoxYesNo.Location = new System.Drawing.Point(13, 106);
      this.mComboBoxYesNo.Name = "mComboBoxYesNo";
      this.mComboBoxYesNo.Size = new System.Drawing.Size(371, 21);
      this.mComboBoxYesNo.TabIndex = 4;
      // 
      // InputBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(396, 186);
      this.Controls.Add(this.mComboBoxYesNo);
      this.Controls.Add(this.mButtonCancel);
      this.Controls.Add(this.mButtonOk);
      this.Controls.Add(this.mTextBoxInput);
      this.Controls.Add(this.mLabelMessage);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "InputBox";
      this.Text = "InputBox";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
    
    public  InputBox(string message)
      :
      this(message, "", InputDataType.Text)
    {
    }

    public InputBox(string message, string title)
      :
      this(message, title, InputDataType.Text)
    {
    }

    /// <summary>
    /// Title and message are set after InitializeComponent, so they replace the designer's
    /// placeholder texts; the data type is only stored here and takes effect in OnLoad.
    /// </summary>
    public InputBox(string message, string title, InputDataType dataType)
    {
      InitializeComponent();
      this.Text = title;
      this.mLabelMessage.Text = message;
      this.mDataType = dataType;
    }

    public InputDataType DataType
    {
      get
      {
        return this.mDataType;
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      switch (this.mDataType)
      {
        case InputDataType.Text:
          {
            // The text box and the combo box sit at nearly the same spot, so exactly one of them
            // is made visible for the chosen type.
            mTextBoxInput.Visible = true;
            mComboBoxYesNo.Visible  = false;
           
            // Wenn fur den Eingabefeld ein Initialwert angezeigt 
            // werden soll, uebernehme diesen in den TextBox
            if (this.mInitialValue != string.Empty)
            {
              mTextBoxInput.Text = this.mInitialValue;
            }
          }
          break;
        case InputDataType.Boolean:
          {
            mTextBoxInput.Visible     = false;
            mComboBoxYesNo.Visible    = true;
            // beachte Reihenfolge, die im Enum definiert ist
            mComboBoxYesNo.Items.Add(bool.TrueString);
            mComboBoxYesNo.Items.Add(bool.FalseString);
            
            // Wenn fur den Eingabefeld ein Initialwert angezeigt 
            // werden soll, uebernehme diesen in den ComboBox
            if (this.mInitialValue != string.Empty)
            {
              // Matching is exact and case-sensitive: "1", "True" or "Yes" preselects True, and
              // "0", "False" or "No" preselects False; any other value, such as "yes", leaves the
              // list without a selection.
              if (mInitialValue == "1" || this.mInitialValue == bool.TrueString
                || this.mInitialValue == "Yes")
              {
                mComboBoxYesNo.Text = bool.TrueString;
              } 
              else 
              {
                if (mInitialValue == "0" || this.mInitialValue == bool.FalseString
                || this.mInitialValue == "No")
                {
                  mComboBoxYesNo.Text = bool.FalseString;
                }
              }
            }
          }
          break;
      }
    }
    
    #region Getter and Setter Methods 
    public string Message
    {
      get
      {
        return this.mLabelMessage.Text;
      }
      set
      {
        this.mLabelMessage.Text = value;
      }
    }

    /// <summary>
    /// Reads the control that OnLoad made visible; for Boolean the result is "True" or "False", or
    /// an empty string if the user picked nothing.
    /// </summary>
    public string UserInput
    {
      get
      {
        switch (this.mDataType)
        {
          case InputDataType.Text:
            return this.mTextBoxInput.Text;
          case InputDataType.Boolean:
            return this.mComboBoxYesNo.Text;
        }
        return string.Empty;
      }
    }

    /// <summary>
    /// Must be set before the form loads, because OnLoad is the only place that copies it into a
    /// control.
    /// </summary>
    public string InitialValue
    {
      get
      {
        return this.mInitialValue;
      }
      set
      {
        this.mInitialValue = value;
      }
    }

    #endregion

    #region Private Variables 
    
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label mLabelMessage;
    private System.Windows.Forms.TextBox mTextBoxInput;
    private System.Windows.Forms.Button mButtonOk;
    private System.Windows.Forms.Button mButtonCancel;
    private System.Windows.Forms.ComboBox mComboBoxYesNo;
    private InputDataType mDataType;
    private string mInitialValue;

    #endregion

    #region Tidy up code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      // Disposes the designer component container when one exists, then lets the base form release
      // its controls.
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #endregion

  }
}
