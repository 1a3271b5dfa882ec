/*
 * Handler signature that receives the sender and the StateItemTextRenderEventArgs of a text
 * render.
 */
namespace Welrelia.Core.Common.Statemanagement
{
	public delegate void StateItemTextRenderEventHandler(object sender, StateItemTextRenderEventArgs e);
}
