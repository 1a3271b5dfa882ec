/*
 * Logging helpers around ILogObject. A renderer turns any ILogObject field into Id, State and
 * Render parameters and reports an error for other fields. GCLogObject is a log entry with a fixed
 * id that describes one timed interval. GCLogObject.Log passes the object itself to log4net at
 * Trace level, so the logged message is that object rather than a string.
 */
using System;
using DRAVOLIO.XTrace.Rendering.Renderer;
using ILog = log4net.ILog;
using LogManager = log4net.LogManager;
using Level = log4net.Core.Level;

namespace Welrelia.Core.Common.Logging
{
    [System.CLSCompliant(false)]
    public class ILogObjectRenderer : IStructRenderer
    {
        public void EmitElement(DRAVOLIO.XTrace.Rendering.Core.IStructRendererContext ctx)
        {
            if ((ctx.FieldValue as ILogObject) != null)
            {
                ILogObject logObj = (ILogObject) ctx.FieldValue;
                ctx.EmitParameter("Id", logObj.Id);
                ctx.EmitParameter("State", logObj.State);
                ctx.EmitParameter("Render", logObj.Render);
            }
            else
            {
                // A field that is not an ILogObject produces an error entry naming its
                // assembly-qualified type instead of parameters.
                ctx.EmitError("<<< " + ctx.FieldValue.GetType().AssemblyQualifiedName 
                    +" is not a ILogObject >>>");
            }
        }
    }

    public class GCLogObject : ILogObject
    {
        private readonly string mStrData;
        private readonly string mStrDuration;

        private static readonly ILog Ilog = LogManager.GetLogger("Logger.GC");
        
        /// <summary>
        /// Does nothing unless "Logger.GC" is enabled for Trace.
        /// </summary>
        public static void Log (GCLogObject obj)
        {
            if (Ilog.Logger.IsEnabledFor(Level.Trace))
            {
                ((log4net.Repository.Hierarchy.Logger)Ilog.Logger).Log(Level.Trace, obj, null);
            }
        }

        /// <summary>
        /// Render shows start and end as HH:mm:ss.fff on two lines. State is the difference in
        /// DateTime ticks of 100 ns, so an interval of 1.5 s gives "ticks=15000000".
        /// </summary>
        public GCLogObject (DateTime start, DateTime end)
        {
            mStrData = "<Start=" + start.ToString("HH:mm:ss.fff") + ">\r\n" +
                "<End  =" + end.ToString("HH:mm:ss.fff") + ">";
            mStrDuration = "ticks=" + (end.Ticks - start.Ticks);
        }

        #region ILogObject Members

        public string Id
        {
            get
            {
                return "GCLogObject";
            }
        }

        public string Render
        {
            get
            {
                return mStrData;
            }
        }

        public string State
        {
            get
            {
                return mStrDuration;
            }
        }

        #endregion
    }
}
