/*
 * Base class for devices whose values are each exposed as a pair of ports plus a parameter. A
 * subclass calls Build<T> once per value. Each call creates ports named "<paramName>.In" and
 * "<paramName>.Out" and a parameter named paramName, then registers them in the inherited Ports
 * and Params collections and in CommunicationObjects. Process and Shutdown then walk
 * CommunicationObjects in the order Build was called. DeviceParameters rebuilds a description of
 * every object on each read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Butler.Core.Localisation;
using Butler.Project.Data;
using Butler.Project.ServiceDescription;
using Butler.WSContracts;
using Butler.WSContracts.Communication;
using Butler.WSContracts.Structure;
using Butler.WSContracts.TypeInfo;


namespace Butler.Project.Application
{
    /// <summary>
    /// Beschreibt die Funktionalität der Geräteklasse
    /// Generiert entsprechende Eingangs und Ausgangsports für alle Gerätetypen
    /// </summary>
    [Serializable]
    public abstract class AbstractRealDevice : AbstractProcessor, IRealDevice
    {
        public AbstractRealDevice(string humanId, IHierarchy parent)
            : base(humanId, parent)
        {
            this.CommunicationObjects=new List<AbstractRealDevicePortAndParameter>();
        }

        #region Parameter/Ports
        public List<AbstractRealDevicePortAndParameter> CommunicationObjects { get; private set; }

        /// <summary>
        /// Both ports are made visible and the out port is marked as root, so every value built
        /// here is exposed in both directions. The returned object is already registered, so
        /// callers only keep it for their own typed access.
        /// </summary>
        protected RealDevicePortAndParameter<T> Build<T>(string paramName, ResourceId resID_Param, ResourceId resID_Input, ResourceId resID_Output, WSTypeInfo info)
        {
            var prm = new RealDevicePortAndParameter<T>(info);
       
            prm.InPort = new Port<T>(paramName + ".In", this, PortDirection.InPort, info);
            prm.InPort.Description.Load(resID_Input);
            
            prm.OutPort = new Port<T>(paramName + ".Out", this, PortDirection.OutPort, info);
            prm.OutPort.Description.Load(resID_Output);        

            prm.InVisible = prm.OutVisible = true;
            prm.OutPort.IsRoot=true;

            Ports.Add(prm.InPort);
            Ports.Add(prm.OutPort);

            prm.Parameter = new Parameter<T>(paramName, this, info);
            prm.Parameter.Description.Load(resID_Param);
            
            Params.Parameters.Add(prm.Parameter);
            // Hooks the parameter's ParameterValueChanged event to the wrapper's OnValueChanged,
            // so value changes on the parameter reach the combined object.
            prm.Parameter.ParameterValueChanged += prm.OnValueChanged;
            this.CommunicationObjects.Add(prm);
            return prm;
        }
        #endregion
        /// <summary>
        /// Left empty because a device's ports come only from its Build calls.
        /// </summary>
        protected override void BuildDefaultPorts() { }

        public override void Process()
        {
            foreach (var o in CommunicationObjects)
            {
                o.Process();
            }
        }

        public override void Shutdown()
        {
            // Each communication object is disposed before the base shutdown runs.
            foreach (var o in CommunicationObjects)
                o.Dispose();
            base.Shutdown();
        }

        #region IRealDevice
        public WSIdentifier ModulID { get { return WSObject.Identifier; } }
        public List<WSDeviceParameter> DeviceParameters { get { return getDeviceParameters(); } }
        public DeviceType DeviceType { get; protected set; }

        /// <summary>
        /// Each read allocates a new list, and State holds the value returned by Get() at that
        /// moment, so callers get a snapshot. The list is empty when Build was never called.
        /// </summary>
        private List<WSDeviceParameter> getDeviceParameters()
        {
            List<WSDeviceParameter> list = new List<WSDeviceParameter>();
            foreach (var p in CommunicationObjects)
            {
                var wsdp = new WSDeviceParameter(p.AbstractParameter.WSObject.Identifier,p.AbstractParameter);
                wsdp.State = p.AbstractParameter.Get();
                wsdp.TypeInfo = p.AbstractParameter.WSObject.TypeInfo;
                list.Add(wsdp);
            }
            return list;
        }
        #endregion
    }
}
