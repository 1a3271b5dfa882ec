/*
 * The contracts between BackgroundThreadController and the job it runs on its thread.
 */
using System;

namespace Welrelia.Core.Common.Threading
{
    /// <summary>
    /// A job whose Work runs once on the background thread.
    /// </summary>
    public interface ISimpleBackgroundJob
    {
        void Create(IBackgroundJobContext jobContext);
        void Work();
    }

    /// <summary>
    /// A job with a lifecycle: Work is called again and again until Done is true.
    /// </summary>
    public interface IBackgroundJob
    {
        bool Done { get; }
        void Start();
        void Stop();
        void Destroy();
        void PrepareToStop();
    }

    /// <summary>
    /// What a job may ask of its controller while it is created.
    /// </summary>
    public interface IBackgroundJobContext
    {
        void RegisterExceptionHandler(IBackgroundJobExceptionHandler exceptionHandler);
    }

    /// <summary>
    /// A link of the controller's exception-handler chain.
    /// </summary>
    public interface IBackgroundJobExceptionHandler
    {
        bool CanHandleException(Exception exception);
        void HandleException(Exception exception);
    }
}
