/*
 * Marker attribute for the properties and fields that CopySerializedData copies.
 */
using System;

namespace Welrelia.Core.Common.Application.Persistance
{
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
  public class CopySerializedDataAttribute : Attribute
  {
  }
}
