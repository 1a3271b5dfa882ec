/*
 * Describes one handler attached to an event as a property, named after the handler's method and
 * valued with the object that owns the handler, so property grids can list an event's listeners.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace Welrelia.Core.Common.Monitoring
{
	public class EventListenerPropertyDescriptor : AbstractPropertyDescriptor, IRealValueHolder
	{
		EventPropertyDescriptor eventDescriptor;
		Delegate handler;

		public EventListenerPropertyDescriptor(EventPropertyDescriptor eventDescriptor, Delegate handler) :
			base(handler.Method.Name)
		{
			this.eventDescriptor = eventDescriptor;
			this.handler = handler;
		}

		protected override void FillAttributes(IList attributeList)
		{
			base.FillAttributes(attributeList);
			attributeList.Add(new RefreshPropertiesAttribute(RefreshProperties.All));
		}

		public override Type ComponentType { get { return eventDescriptor.ComponentType; } }
		public override object GetValue(Object component) { return handler.Target; }
		public override Type PropertyType { get { return typeof(string); } }

		public object RealValue { get { return handler.Target; } }
	}
}
