/*
 * Handler signature that receives the sender and an info value of type T.
 */
namespace Welrelia.Core.Common.Statemanagement
{
	public delegate void StartHandlingEventHandler<T>(object sender, T info);
}
