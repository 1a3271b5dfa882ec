/*
 * Port direction, numbered 0 to 2; InPort, not Undefined, is the default zero value.
 */
namespace Butler.WSContracts.Communication
{
	public enum PortDirection 
	{
		InPort,
		OutPort,
		Undefined
	}
}
