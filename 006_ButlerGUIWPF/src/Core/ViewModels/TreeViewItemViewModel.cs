/*
 * A view model shown as a tree item: whether F2 puts it into edit mode and whether it is in edit
 * mode now (a template shows a text box while IsInEditMode is true).
 */
namespace Butler.GUI.Core.ViewModels
{
    public abstract class TreeViewItemViewModel : ViewModel
    {
        private bool mEditOnF2 = true;
        private bool mIsInEditMode;

        public bool EditOnF2
        {
            get { return this.mEditOnF2; }
            set { this.mEditOnF2 = value; }
        }

        public bool IsInEditMode
        {
            get { return this.mIsInEditMode; }
            set
            {
                if (this.mIsInEditMode == value)
                {
                    return;
                }
                this.mIsInEditMode = value;
                NotifyPropertyChanged("IsInEditMode");
            }
        }
    }
}
