/*
 * The proxy that [WelreliaClassLogging] puts in front of each new object of the class. It forwards
 * every call to the real object; calls of methods and properties marked [WelreliaLogging] are
 * written to the log4net logger named after the class: one line on entry with the arguments, one
 * on return with the result, or the exception the call threw.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;
using System.Text;
using log4net;

namespace Welrelia.Core.Common
{
	public class WelreliaClassLoggingProxy : RealProxy
	{
		private readonly Type mType;
		private readonly ILog mLog;
		private MarshalByRefObject mTarget;

		public WelreliaClassLoggingProxy(MarshalByRefObject target, Type t) : base(t)
		{
			mTarget = target;
			mType = t;
			mLog = LogManager.GetLogger(t);
		}

		public override IMessage Invoke(IMessage msg)
		{
			IConstructionCallMessage ctorCall = msg as IConstructionCallMessage;
			if (ctorCall != null)
			{
				// Runs the constructor on the real object, then hands out this proxy as the new object.
				// Mono passes a call without constructor data (and can't initialize the target's own
				// proxy): there the object is built here with its default constructor.
				if (ctorCall.Args != null)
				{
					RemotingServices.GetRealProxy(mTarget).InitializeServerObject(ctorCall);
				}
				else
				{
					object real = FormatterServices.GetUninitializedObject(mType);
					mType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(real, null);
					mTarget = (MarshalByRefObject)real;
				}
				return new ConstructionReturnMessage(GetTransparentProxy());
			}

			IMethodCallMessage call = (IMethodCallMessage)msg;
			bool log = IsLogged(call.MethodBase) && mLog.IsDebugEnabled;
			string name = call.MethodBase.DeclaringType.Name + "." + call.MethodName;
			if (log)
			{
				mLog.Debug("Call " + name + "(" + Join(call.Args) + ")");
			}
			IMethodReturnMessage result = RemotingServices.ExecuteMessage(mTarget, call);
			if (log)
			{
				if (result.Exception != null)
				{
					mLog.Debug("Exception in " + name, result.Exception);
				}
				else
				{
					mLog.Debug("Return " + name + " = " + result.ReturnValue);
				}
			}
			return result;
		}

		/// <summary>
		/// A method marked [WelreliaLogging], or the get/set accessor of a property marked so.
		/// </summary>
		private static bool IsLogged(MethodBase method)
		{
			if (method.IsDefined(typeof(WelreliaLoggingAttribute), true))
			{
				return true;
			}
			if (method.IsSpecialName && (method.Name.StartsWith("get_") || method.Name.StartsWith("set_")))
			{
				PropertyInfo property = method.DeclaringType.GetProperty(method.Name.Substring(4), BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				return property != null && property.IsDefined(typeof(WelreliaLoggingAttribute), true);
			}
			return false;
		}

		/// <summary>
		/// The answer to the constructor call: the new object is the proxy.
		/// </summary>
		private class ConstructionReturnMessage : IConstructionReturnMessage
		{
			private readonly object mReturnValue;
			private readonly Hashtable mProperties = new Hashtable();

			public ConstructionReturnMessage(object returnValue)
			{
				mReturnValue = returnValue;
			}

			public object ReturnValue { get { return mReturnValue; } }
			public Exception Exception { get { return null; } }
			public object[] OutArgs { get { return new object[0]; } }
			public int OutArgCount { get { return 0; } }
			public object GetOutArg(int argNum) { return null; }
			public string GetOutArgName(int index) { return null; }
			public string Uri { get { return null; } }
			public string MethodName { get { return ".ctor"; } }
			public string TypeName { get { return null; } }
			public object MethodSignature { get { return null; } }
			public int ArgCount { get { return 0; } }
			public string GetArgName(int index) { return null; }
			public object GetArg(int argNum) { return null; }
			public object[] Args { get { return new object[0]; } }
			public bool HasVarArgs { get { return false; } }
			public LogicalCallContext LogicalCallContext { get { return null; } }
			public MethodBase MethodBase { get { return null; } }
			public IDictionary Properties { get { return mProperties; } }
		}

		private static string Join(object[] args)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < args.Length; i++)
			{
				if (i > 0) sb.Append(", ");
				sb.Append(args[i]);
			}
			return sb.ToString();
		}
	}
}
