using System;

namespace Welrelia.Core.Common{

    /// <summary>
    /// Clients that wish logging support using reflection in combination with custom attributes,
    /// should implement classes deriving from this class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property|AttributeTargets.Method)]
    public class WelreliaLoggingAttribute : Attribute{

        public WelreliaLoggingAttribute(){}
    }
}
