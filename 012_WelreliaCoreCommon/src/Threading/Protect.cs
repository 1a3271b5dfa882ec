/*
 * Brackets code with a MonitorObject: the constructor enters it and disposal exits it, so a using
 * block keeps the monitor held for the block's body.
 */
using System;
using Welrelia.Core.Common;

namespace Welrelia.Core.Common.Threading
{
  /// <summary>
  /// Protect the application from multithreading an obejct
  /// </summary>
  public class Protect : IDisposable
  {
    #region Datenfelder

    private MonitorObject mMonitor = null;

    #endregion Datenfelder

    #region Konstruktor

    internal Protect(MonitorObject monitor, bool useInAnyCase)
    {
      // When false, mMonitor stays null, so Dispose exits nothing.
      if (!useInAnyCase)
      {
        return;
      }
      mMonitor = monitor;

      mMonitor.SupervisedEnter();

    }

    #endregion Konstruktor

    #region IDisposable Member

    void IDisposable.Dispose()
    {
      if (mMonitor != null)
      {
        mMonitor.Exit();
      }
    }

    #endregion IDisposable Member

  }
}
