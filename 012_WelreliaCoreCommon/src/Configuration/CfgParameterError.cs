namespace Welrelia.Core.Common.Configuration
{
    /// <summary>
    /// Error codes of setting a parameter value.
    /// </summary>
    public enum CfgParameterError
    {
        AccessRightsException,
        ParameterDataTypeException,
        ParameterValueOutOfRangeExcption
    }
}
