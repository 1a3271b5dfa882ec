/*
 * A use case whose execution runs a list of ICommand objects in order and succeeds only if every
 * one of them succeeds.
 */
using System.Collections.Generic;
using System;


namespace Welrelia.Core.Common
{
    /// <summary>
    /// A UseCase thats executes a list of commands
    /// </summary>
    public class ExecuteCommandUseCase : UseCase
    {
        private List<ICommand> mCommands;

        public ExecuteCommandUseCase(string id)
            : base(id)
        {
            mCommands = new List<ICommand>();
        }

        /// <summary>
        /// Throws ArgumentNullException for a null array. The elements are copied into the list in
        /// order, so later changes to the array do not affect it. The base constructor registers
        /// the id in UseCase.UseCases and asserts that it is unique.
        /// </summary>
        public ExecuteCommandUseCase(string id, ICommand[] commands)
            : this(id)
        {
            if (commands == null)
            {
                throw new ArgumentNullException("commands");
            }
            for (int i = 0; i < commands.Length; i++)
            {
                mCommands.Add(commands[i]);
            }
        }

        public ExecuteCommandUseCase(string id, ICommand command)
            : this(id, new[] {command})
        {
        }

        /// <summary>
        /// The commands to execute when this use case are executed
        /// </summary>
        public List<ICommand> Commands
        {
            get { return mCommands; }
        }

        /// <summary>
        /// Stops at the first command that returns false and reports false, so later commands do
        /// not run; an empty list returns true.
        /// </summary>
        protected override bool ProcessExecute()
        {
            foreach (ICommand command in Commands)
            {
                if (!command.Execute())
                {
                    return false;
                }
            }
            return true;
        }
    }
}
