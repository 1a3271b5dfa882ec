using System;

namespace Welrelia.Core.Common.Configuration
{
    /// <summary>
    /// Raised when a value does not fit the data type of its parameter.
    /// </summary>
    public class ParameterDataTypeException : Exception
    {
        private CfgParameter mParameter;

        public ParameterDataTypeException(CfgParameter parameter, string message)
            : base(message)
        {
            mParameter = parameter;
        }

        public CfgParameter Parameter
        {
            get { return mParameter; }
        }
    }
}
