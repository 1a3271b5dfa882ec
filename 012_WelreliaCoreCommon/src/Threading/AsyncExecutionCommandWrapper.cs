/*
 * Executes a wrapped command asynchronously in the Welrelia thread pool; DoneEvent is raised
 * there once the command has run. Execute returns whether the work could be queued.
 */
namespace Welrelia.Core.Common.Threading
{
    public class AsyncExecutionCommandWrapper : AsyncCommand, ICommand
    {
        private readonly ICommand mCommand;

        public AsyncExecutionCommandWrapper(ICommand command)
        {
            mCommand = command;
        }

        public bool Execute()
        {
            return ThreadPool.QueueUserWorkItem(Run);
        }

        private void Run(object state)
        {
            try
            {
                mCommand.Execute();
            }
            finally
            {
                OnDone();
            }
        }
    }
}
