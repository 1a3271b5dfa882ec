namespace Welrelia.Core.Common
{
    /// <summary>
    /// The message boxes of Global and Constants: IMsgBox as it stands.
    /// </summary>
    public class MsgBoxes : IMsgBox
    {
    }
}
