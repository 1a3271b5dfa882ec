using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// The message boxes of Global and Constants: MsgBoxX shows the prompt in frmMsgBox with the
    /// buttons the style asks for and answers the button that was pressed.
    /// </summary>
    public class MsgBoxes : IMsgBox
    {
        private static readonly string[] OkOnly = { "OK" };
        private static readonly string[] OkCancel = { "OK", "Cancel" };
        private static readonly string[] AbortRetryIgnore = { "&Abort", "&Retry", "&Ignore" };
        private static readonly string[] YesNoCancel = { "&Yes", "&No", "Cancel" };
        private static readonly string[] YesNo = { "&Yes", "&No" };
        private static readonly string[] RetryCancel = { "&Retry", "Cancel" };

        public override MsgBoxResult MsgBoxX(string Prompt, MsgBoxStyle Buttons, object Title, object HelpFile, object Context)
        {
            string[] captions;
            MsgBoxResult[] results;
            switch ((int)Buttons & 7)
            {
                case (int)MsgBoxStyle.OkCancel:
                    captions = OkCancel;
                    results = new MsgBoxResult[] { MsgBoxResult.Ok, MsgBoxResult.Cancel };
                    break;
                case (int)MsgBoxStyle.AbortRetryIgnore:
                    captions = AbortRetryIgnore;
                    results = new MsgBoxResult[] { MsgBoxResult.Abort, MsgBoxResult.Retry, MsgBoxResult.Ignore };
                    break;
                case (int)MsgBoxStyle.YesNoCancel:
                    captions = YesNoCancel;
                    results = new MsgBoxResult[] { MsgBoxResult.Yes, MsgBoxResult.No, MsgBoxResult.Cancel };
                    break;
                case (int)MsgBoxStyle.YesNo:
                    captions = YesNo;
                    results = new MsgBoxResult[] { MsgBoxResult.Yes, MsgBoxResult.No };
                    break;
                case (int)MsgBoxStyle.RetryCancel:
                    captions = RetryCancel;
                    results = new MsgBoxResult[] { MsgBoxResult.Retry, MsgBoxResult.Cancel };
                    break;
                default:
                    captions = OkOnly;
                    results = new MsgBoxResult[] { MsgBoxResult.Ok };
                    break;
            }

            frmMsgBox form = frmMsgBox.DefInstance;
            form.Text = Casts.CStr(Title);
            form.lblMsg.Text = Prompt;

            // _btn_0 is the first button; the others are made like it and join the button array.
            int gap = 8;
            int left = (form.ClientSize.Width - captions.Length * form._btn_0.Width - (captions.Length - 1) * gap) / 2;
            int top = System.Math.Max(form._btn_0.Top, form.lblMsg.Bottom + 12);
            for (short i = 0; i < captions.Length; i++)
            {
                Button button = form._btn_0;
                if (i > 0)
                {
                    button = new Button();
                    button.Size = form._btn_0.Size;
                    button.TabIndex = i;
                    form.Controls.Add(button);
                    form.btn.SetIndex(button, i);
                }
                button.Text = captions[i];
                button.Location = new System.Drawing.Point(left + i * (button.Width + gap), top);
                button.Visible = true;
                // Escape answers Cancel, or No where there is no Cancel; else the first button
                if (results[i] == MsgBoxResult.Cancel || results[i] == MsgBoxResult.No)
                {
                    form.CancelButton = button;
                }
            }
            form.ClientSize = new System.Drawing.Size(form.ClientSize.Width, top + form._btn_0.Height + 12);

            int pressed = -1;
            System.EventHandler click = delegate(object sender, System.EventArgs e) { pressed = form.btn.GetIndex((Button)sender); };
            form.btn.Click += click;
            try
            {
                form.ShowDialog();
            }
            finally
            {
                form.btn.Click -= click;
                // The next message box starts from a fresh form with only _btn_0.
                form.Dispose();
            }

            return pressed < 0 ? MsgBoxResult.Cancel : results[pressed];
        }
    }
}
