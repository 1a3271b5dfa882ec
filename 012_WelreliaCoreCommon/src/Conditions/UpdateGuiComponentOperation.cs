/*
 * Sets a property on a Windows Forms control through the base update, always on the thread that
 * owns the control.
 */
using System.Windows.Forms;

namespace Welrelia.Core.Common.Conditions
{
    public class UpdateGuiComponentOperation : UpdateObjectOperation
    {
        private Control mGuiControl;
        /// <summary>
        /// The delegate is created once in the constructor and reused for every marshalled call.
        /// </summary>
        private delegate void ExecuteDelegate();
        private ExecuteDelegate mGuiDelegate;

        public UpdateGuiComponentOperation(Control updateGuiComponent, string updatePropertyName, object updateValue)
            : base(updateGuiComponent, updatePropertyName, updateValue)
        {
            mGuiControl = updateGuiComponent;
            mGuiDelegate = new ExecuteDelegate(ExecuteBaseMethod);
        }

        public override void Execute()
        {
            if (mGuiControl.InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once, so the property may not be
                // set yet when Execute returns.
                mGuiControl.BeginInvoke(mGuiDelegate);
            }
            else
            {
                ExecuteBaseMethod();
            }
        }

        private void ExecuteBaseMethod()
        {
            base.Execute();
        }
    }
}
