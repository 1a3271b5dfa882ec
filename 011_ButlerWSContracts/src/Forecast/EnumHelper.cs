/*
 * Known-type provider in the shape WCF expects for method-based known types; each call builds a
 * new list holding only ForecastMessageType and ignores provider.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Butler.WSContracts.Forecast
{
	public static class EnumHelper
	{
		public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider)
		{
			List<Type> knownTypes = new List<Type>();
			knownTypes.Add(typeof(ForecastMessageType));
			return knownTypes;
		}
	}
}
