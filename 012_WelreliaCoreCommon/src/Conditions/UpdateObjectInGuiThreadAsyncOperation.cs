/*
 * Sets an object's property from a Windows Forms control's UI thread without making the caller
 * wait, and reuses the base operation's delegate and its direct-execution method.
 */
namespace Welrelia.Core.Common.Conditions
{
    public class UpdateObjectInGuiThreadAsyncOperation : UpdateObjectInGuiThreadOperation
    {
        public UpdateObjectInGuiThreadAsyncOperation(System.Windows.Forms.Control guiControl, object updateObject, string updatePropertyName, object updateValue)
            : this(guiControl, updateObject, updatePropertyName, updateValue, false)
        {
        }

        public UpdateObjectInGuiThreadAsyncOperation(System.Windows.Forms.Control guiControl, object updateObject, string updatePropertyName, object updateValue, bool invalidateControlAfterExecute)
            : base(guiControl, updateObject, updatePropertyName, updateValue, invalidateControlAfterExecute)
        {

        }

        public override void Execute()
        {
            // BeginInvoke only queues GuiDelegate, so Execute can return before the value changes;
            // when already on the UI thread, the update runs synchronously.
            if (GuiControl.InvokeRequired) 
            {
                GuiControl.BeginInvoke(GuiDelegate);
            } 
            else 
            {          
                ExecuteBaseMethod();
            }
        }
    }
}
