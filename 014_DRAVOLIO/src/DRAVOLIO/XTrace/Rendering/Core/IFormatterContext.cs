namespace DRAVOLIO.XTrace.Rendering.Core
{

    /// <summary>
    /// Formatter context allows convert a value to an alternative representation.
    /// </summary>
	public interface IFormatterContext : IContext
	{

        /// <summary>
        /// Type of value being converted.
        /// </summary>
		string FieldValueTypeName 
		{
			get;
		}

        /// <summary>
        /// Method to emit just the Type of the Current Context.
        /// </summary>
        void EmitType();
	}
}
