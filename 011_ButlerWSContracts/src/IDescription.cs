/*
 * Read-only name, help and vendor text, which a wrapping WSDescription reads on each access.
 */
using System;

namespace Butler.WSContracts
{
	public interface IDescription
	{
		String GetName { get;}
		String GetHelp { get;}
		String GetVendor { get;}	
	}
}
