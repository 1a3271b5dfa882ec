/*
 * Sets a property of an object on the thread of a GUI control: from another thread the update is
 * invoked synchronously on the control's thread. The control can be invalidated afterwards.
 */
using System.Windows.Forms;

namespace Welrelia.Core.Common.Conditions
{
    public class UpdateObjectInGuiThreadOperation : UpdateObjectOperation
    {
        private Control mGuiControl;
        private bool mInvalidateControlAfterExecute;
        protected delegate void ExecuteDelegate();
        private ExecuteDelegate mGuiDelegate;

        public UpdateObjectInGuiThreadOperation(Control guiControl, object updateObject, string updatePropertyName, object updateValue, bool invalidateControlAfterExecute)
            : base(updateObject, updatePropertyName, updateValue)
        {
            mGuiControl = guiControl;
            mInvalidateControlAfterExecute = invalidateControlAfterExecute;
            mGuiDelegate = new ExecuteDelegate(ExecuteBaseMethod);
        }

        protected Control GuiControl
        {
            get { return mGuiControl; }
        }

        protected ExecuteDelegate GuiDelegate
        {
            get { return mGuiDelegate; }
        }

        public override void Execute()
        {
            if (mGuiControl.InvokeRequired)
            {
                mGuiControl.Invoke(mGuiDelegate);
            }
            else
            {
                ExecuteBaseMethod();
            }
        }

        protected void ExecuteBaseMethod()
        {
            base.Execute();
            if (mInvalidateControlAfterExecute)
            {
                mGuiControl.Invalidate();
            }
        }
    }
}
