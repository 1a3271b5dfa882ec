namespace DRAVOLIO.XTrace.Rendering.Formatter
{

	/// <summary>
	/// Formatting take place in the Context object, which in turn delgate formatting to an underlining object.
	/// </summary>
	public interface IFormatter 
	{
        void EmitMessage(Core.IFormatterContext context, string message);

        /// <summary>
        /// Emit the String representation of a value; handles different text formatting; 
        /// masking characters...
        /// </summary>
        /// <param name="text"></param>
        void EmitValueString(string text);

		/// <summary>
		/// Emits the parent context using the given rules for formatting.
		/// </summary>
		/// <param name="context"></param>
		void EmitElement(Core.IFormatterContext context);

		/// <summary>
		/// Transforms the accomulation of strings into the desired string.
		/// </summary>
		/// <returns></returns>
		string BuildString();
	}
}
