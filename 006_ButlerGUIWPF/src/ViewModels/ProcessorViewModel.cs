/*
 * Wraps a logic device (a processor that is not a real device) as a tree item; its name is the
 * processor's description.
 */
using System;
using Butler.GUI.Core.ViewModels;
using Butler.Project.Application;

namespace Butler.GUI.WPF.ViewModels
{
    public class ProcessorViewModel : TreeViewItemViewModel
    {
        private readonly AbstractProcessor mProcessor;

        public ProcessorViewModel(AbstractProcessor processor)
        {
            if (processor == null)
            {
                throw new ArgumentNullException("processor");
            }
            this.mProcessor = processor;
        }

        public AbstractProcessor Processor
        {
            get { return this.mProcessor; }
        }

        public string Name
        {
            get { return this.mProcessor.Description.Value; }
            set
            {
                if (this.mProcessor.Description.Value == value)
                {
                    return;
                }
                this.mProcessor.Description.Value = value;
                NotifyPropertyChanged("Name");
            }
        }
    }
}
