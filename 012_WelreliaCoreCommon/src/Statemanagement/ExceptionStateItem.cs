namespace Welrelia.Core.Common.Statemanagement {

  using System;
  using System.Windows.Forms;
  using System.ComponentModel;

  using DRAVOLIO.XTrace.Rendering;
  using Welrelia.Core.Common;
  using Welrelia.Core.Common.Statemanagement;

  /// <summary>
  /// StateItem for Exception states.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  /// <preliminary/>
  public class ExceptionStateItem: GenericStateItem<Exception>, IPossibleExceptionState {
    private readonly Exception mException;

    static ExceptionStateItem() {
      DRAVOLIO.XTrace.Rendering.RenderManager.GetInstance().AddRenderer(typeof(ExceptionStateItem), typeof(ExceptionStateItemRenderer));
    }

    /// <summary>
    /// Ctor. When <paramref name="exception"/> is not <c>null</c>, its Message is recorded.
    /// </summary>
    public ExceptionStateItem(Exception exception) {
      StateItemType = StateItemType.Exception;

      if (exception != null) {
        Description = exception.Message;
        Value = exception;
      }
      mException = exception;
    }

    /// <summary>
    /// Indicates an exception happened.
    /// </summary>
    public bool ExceptionOccured {
      get {
        return mException != null;
      }
    }

    /// <summary>
    /// Returns the occured exception or null if none occured.
    /// </summary>
    public Exception Exception {
      get {
        return mException;
      }
    }
  }
}
