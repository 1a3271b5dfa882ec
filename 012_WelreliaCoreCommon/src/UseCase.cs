using System;
using System.Collections.Generic;
using System.Diagnostics;
using Welrelia.Core.Common.Conditions;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// Base class for all UseCases in the application. A use case performes a business operation
    /// that is executed by the user or some other part of the software.
    /// </summary>
    public abstract class UseCase
    {
        /// <summary>
        /// Event fired when <see cref="Executable"/> changes.
        /// </summary>
        public event EventHandler ExecutableChanged;

        private Condition mCondition;

        private bool mExecutable = true;

        private string mInformation;
        private string mId;
        private static Dictionary<String, UseCase> mUseCases = new Dictionary<String, UseCase>();

        protected UseCase(string id)
        {
            mId = id;
            Trace.Assert(!UseCases.ContainsKey(id));
            UseCases.Add(id, this);
        }

        /// <summary>
        /// An id identifying the use case.
        /// </summary>
        public string Id
        {
            get { return mId; }
        }

        /// <summary>
        /// A human text describing the use case.
        /// </summary>
        public virtual string Information
        {
            get { return mInformation; }
            set { mInformation = value; }
        }

        /// <summary>
        /// The condition that determines whether the use case should be executable or not.
        /// </summary>
        public Condition Condition
        {
            get { return mCondition; }
            set
            {
                if (mCondition != value)
                {
                    if (mCondition != null)
                    {
                        mCondition.ConditionStateChanged -= ConditionConditionStateChangedEventHandler;
                    }
                    mCondition = value;
                    if (mCondition != null)
                    {
                        Executable = mCondition.Check();
                        mCondition.ConditionStateChanged += ConditionConditionStateChangedEventHandler;
                    }
                }
            }
        }

        /// <summary>
        /// Specifies whether the use case should be executable or not.
        /// Fires (if needed) an <see cref="ExecutableChanged"/> event.
        /// </summary>
        public bool Executable
        {
            get { return mExecutable; }
            set
            {
                if (mExecutable != value)
                {
                    mExecutable = value;
                    OnExecutableChanged(null);
                }
            }
        }

        /// <summary>
        /// A list of all use cases.
        /// </summary>
        public static Dictionary<string, UseCase> UseCases
        {
            get { return mUseCases; }
        }

        /// <summary>
        /// Executes the use case if it is executable. Otherwise nothing is done.
        /// </summary>
        /// <returns>True if the use case was successfully executed, false if it was not executable</returns>
        public bool Execute()
        {
            if (!Executable)
            {
                log4net.LogManager.GetLogger("Application.Usecase." + Id).Info("Trying to execute usecase - but it is not executable: " + Id);
                return false;
            }
            log4net.LogManager.GetLogger("Application.Usecase." + Id).Debug("Executing usecase: " + Id);
            return ProcessExecute();
        }

        /// <summary>
        /// Handles the <see cref="Condition.ConditionStateChanged"/> event from the <see cref="Condition"/> object.
        /// </summary>
        private void ConditionConditionStateChangedEventHandler(object sender, EventArgs e)
        {
            Executable = mCondition.Fulfilled;
        }

        protected virtual void OnExecutableChanged(EventArgs e)
        {
            if (ExecutableChanged != null)
                ExecutableChanged(this, e);
        }

        protected abstract bool ProcessExecute();
    }
}
