/*
 * Base for display-only property descriptors: it passes no attributes to the base and disables
 * reset and serialization, and SetValue discards its value although IsReadOnly is false.
 */
using System;
using System.ComponentModel;

namespace Welrelia.Core.Common.Monitoring
{
	public abstract class AbstractPropertyDescriptor : PropertyDescriptor
	{
		protected AbstractPropertyDescriptor(string name) : base(name,null)
		{		 
		}
	
		public override bool CanResetValue(Object component) { return false; }
		public override bool IsReadOnly { get { return false; } }
		public override void ResetValue(Object component) { }
		public override void SetValue(Object component, Object value) { }
		public override bool ShouldSerializeValue(Object component) { return false; }
	}
}
