/*
 * Adapts a delegate into a System.Threading.WaitCallback. Callback points to RunInThread, which
 * runs the delegate while the ThreadScheduler is in exclusive mode. It then hands the result to
 * the finished handler, marshalled onto the control's thread when the control has a handle.
 * Because the handler is unsubscribed after its invocation, each instance reports at most once.
 */
namespace Welrelia.Core.Common {
  using System;
  using System.Windows.Forms;
  using System.Threading;
  using Welrelia.Core.Common.Threading;

  internal class WaitCallback {
    private CallbackFinishedEventHandler mCallbackFinishedHandler;
    private Delegate mDelegate;
    private Control mControl;
    private WaitCallbackFinishedDelegate mFinishedDelegate;
    private System.Threading.WaitCallback mCallback;
    private event CallbackFinishedEventHandler WaitCallbackFinished;
    public WaitCallback(CallbackExecutionDelegate callback, CallbackFinishedEventHandler finishedHandler, Control control) {
      mDelegate = callback;

      mCallback = new System.Threading.WaitCallback(RunInThread);
      mCallbackFinishedHandler = finishedHandler;
      WaitCallbackFinished += finishedHandler;
      // The control is required because RunInThread uses it to move the result onto its thread.
      if (control == null) throw new ArgumentNullException("control");
      mControl = control;
      mFinishedDelegate = new WaitCallbackFinishedDelegate(OnWaitCallbackFinished);
    }

    public void RunInThread(Object o) {
      try {
        ThreadScheduler.Instance.RunExclusive();
        // The state object is passed as the delegate's only argument. If the delegate throws, the
        // finished handler is not called, but Reset still runs.
        object result = mDelegate.DynamicInvoke(new object[] { o });
        // Without a window handle, BeginInvoke would throw, so in that case the handler runs
        // directly on the worker thread.
        if (mControl.IsHandleCreated) {
          mControl.BeginInvoke(mFinishedDelegate, new object[] { new WaitCallbackFinishedEventArgs(result) });
        } else {
          OnWaitCallbackFinished(new WaitCallbackFinishedEventArgs(result));
        }
      } finally {
        // Reset in the finally block pairs with RunExclusive even when the delegate throws.
        ThreadScheduler.Instance.Reset();
      }
      
    }

    //**************************************************************************
    protected virtual void OnWaitCallbackFinished(WaitCallbackFinishedEventArgs e) {
      if (WaitCallbackFinished != null) {
        try {
          InvocationHelper<CallbackFinishedEventHandler>.Invoke(WaitCallbackFinished, new object[] { this, e });
        } finally {
          // The handler is unsubscribed in a finally block, so it is removed even when it throws,
          // and a second call finds no subscriber.
          WaitCallbackFinished -= mCallbackFinishedHandler;
        }
      }
    }

    public System.Threading.WaitCallback Callback {
      get { return mCallback; }
    }

    private delegate void WaitCallbackFinishedDelegate(WaitCallbackFinishedEventArgs e);
  }
}
