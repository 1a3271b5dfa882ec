/*
 * Drives the modal dialogs from inside their own message loops. Play starts a Windows Forms timer
 * before ShowDialog, and the timer fires on the UI thread while the modal loop runs, so it can
 * read controls, type and press buttons, and then the dialog returns. The fixture runs in an STA
 * apartment as Windows Forms requires, and each test has a timeout so that a dialog left open
 * cannot hang the run. The message box tests reach the form through frmMsgBox.DefInstance, the
 * shared instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using NUnit.Framework;

namespace Welrelia.Core.Common.Tests.Rest
{
    /// <summary>
    /// The dialogs under Xvfb: a timer running in the dialog's own message loop plays the user.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class DialogTests
    {
        /// <summary>Runs <paramref name="user"/> once, 200 ms after the dialog's loop has started.</summary>
        private static Timer Play(Action user)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            // The timer stops before running the action, so the action runs once even if it opens
            // a further loop.
            timer.Tick += delegate { timer.Stop(); user(); };
            timer.Start();
            return timer;
        }

        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            // Searches direct children only, not nested containers, and returns the first match or
            // null.
            foreach (Control c in parent.Controls)
            {
                if (c is T && match((T)c))
                    return (T)c;
            }
            return null;
        }

        [Test, Timeout(30000)]
        public void InputBoxAnswersTypedTextAndPreselectedBoolean()
        {
            using (InputBox box = new InputBox("Name?", "Input"))
            {
                box.InitialValue = "old";
                Play(delegate
                {
                    // The first visible TextBox is taken to be the field the dialog shows.
                    TextBox text = Find<TextBox>(box, t => t.Visible);
                    Assert.AreEqual("old", text.Text);
                    text.Text = "typed";
                    // Setting DialogResult closes a modal dialog and makes ShowDialog return that
                    // value.
                    box.DialogResult = DialogResult.OK;
                });
                Assert.AreEqual(DialogResult.OK, box.ShowDialog());
                Assert.AreEqual("typed", box.UserInput);
            }

            using (InputBox box = new InputBox("Sure?", "Input", InputBox.InputDataType.Boolean))
            {
                box.InitialValue = "1";
                Play(delegate { box.DialogResult = DialogResult.Cancel; });
                Assert.AreEqual(DialogResult.Cancel, box.ShowDialog());
                // Even after Cancel, UserInput holds the preselected "1", reported as "True".
                Assert.AreEqual(bool.TrueString, box.UserInput);
            }
        }

        [Test, Timeout(30000)]
        public void MessageBoxAnswersThePressedButton()
        {
            string prompt = null;
            Play(delegate
            {
                frmMsgBox form = frmMsgBox.DefInstance;
                prompt = form.lblMsg.Text;
                // "&No" includes the ampersand that marks the mnemonic key.
                Find<Button>(form, b => b.Text == "&No").PerformClick();
            });
            Assert.AreEqual(MsgBoxResult.No, new MsgBoxes().MsgBoxX("Go on?", MsgBoxStyle.YesNoCancel, "Question"));
            Assert.AreEqual("Go on?", prompt);

            // With the default style the single button is _btn_0, and clicking it answers Ok.
            Play(delegate { frmMsgBox.DefInstance._btn_0.PerformClick(); });
            Assert.AreEqual(MsgBoxResult.Ok, Global.gobjMsgBoxes.MsgBoxX("Done."));
        }

        /// <summary>Gives the message box an Escape key-down, as its message loop would.</summary>
        private static void PressEscape()
        {
            frmMsgBox form = frmMsgBox.DefInstance;
            // 0x100 is the Windows key-down message. PreProcessMessage lets the form run its
            // dialog-key handling on it, as the message loop would.
            Message key = Message.Create(form.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            form.PreProcessMessage(ref key);
        }

        [Test, Timeout(30000)]
        public void EscapeAnswersCancelOrNoOrTheOnlyButton()
        {
            Play(PressEscape);
            // Escape answers Cancel when that button exists, otherwise No, and otherwise the only
            // button, Ok.
            Assert.AreEqual(MsgBoxResult.Cancel, new MsgBoxes().MsgBoxX("Overwrite target?", MsgBoxStyle.YesNoCancel, "Question"));
            Play(PressEscape);
            Assert.AreEqual(MsgBoxResult.No, new MsgBoxes().MsgBoxX("Go on?", MsgBoxStyle.YesNo, "Question"));
            Play(PressEscape);
            Assert.AreEqual(MsgBoxResult.Ok, new MsgBoxes().MsgBoxX("Done.", MsgBoxStyle.OkOnly, "Info"));
        }

        [Test, Timeout(30000)]
        public void FormStateSavesOnCloseAndRestoresOnLoad()
        {
            // A fresh folder that does not exist yet, so saving must create it. Finally deletes it
            // with its contents.
            string path = Path.Combine(Path.GetTempPath(), "FormStateTest_" + Guid.NewGuid().ToString("N"), "state.xml");
            try
            {
                using (Form form = new Form())
                {
                    // The FormState is not kept in a variable; it must stay in effect through the
                    // form's own events.
                    new FormState(form, path);
                    // Manual placement, so that the bounds set or restored are not overridden by
                    // automatic positioning.
                    form.StartPosition = FormStartPosition.Manual;
                    form.Bounds = new Rectangle(30, 40, 300, 200);
                    Play(delegate { form.Bounds = new Rectangle(50, 60, 320, 210); form.Close(); });
                    form.ShowDialog();
                }
                // The state file must hold the size the form had when it closed, 320, not the
                // starting 300.
                StringAssert.Contains("<Width>320</Width>", File.ReadAllText(path));

                using (Form form = new Form())
                {
                    new FormState(form, path);
                    form.StartPosition = FormStartPosition.Manual;
                    Rectangle shown = Rectangle.Empty;
                    Play(delegate { shown = form.Bounds; form.Close(); });
                    form.ShowDialog();
                    // A new form with the same path must open at the saved bounds.
                    Assert.AreEqual(new Rectangle(50, 60, 320, 210), shown);
                }
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }
    }
}
