namespace Butler.Project.Application
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using Butler.Core.Util;
    using Butler.Project.Data;
    using Butler.Project.ServiceDescription;
    using Butler.WSContracts;
    using Butler.WSContracts.Communication;
    using Butler.WSContracts.Processor;

    [Serializable]
    public abstract class AbstractProcessor : Descriptor<WSProcessor>, IProcess
    {
        #region Constructors

        protected AbstractProcessor(string id, IHierarchy parent)
            : base(id, parent, s => new WSProcessor(s))
        {
            Ports = new PortManager(this);
            Params = new ParamManager();
            InvisibleInItemBase = false;
            OutDynamicPins = new List<Type>();
            InDynamicPins = new List<Type>();
            SequencerDisabled = false;
        }

        public void CreateNewInstance()
        {
            this.BuildDefaultPorts();
            this.BuildDefaultData();
        }

        protected virtual void BuildDefaultPorts()
        {
        }

        protected virtual void BuildDefaultData()
        {
        }
        #endregion

        #region Public Members

        public virtual void OnAfterLoad()
        {
        }

        /// <summary>
        ///     Eine Übersicht aller definierten Parameter
        /// </summary>
        public ParamManager Params { get; private set; }

        /// <summary>
        /// Eine allgemeine, dynamische Portverwaltung
        /// </summary>
        public PortManager Ports { get; private set; }

        /// <summary>
        /// Es gibt die Möglichkeit für ein Modul, Ports dynamisch zur Laufzeit beim ausführen zu erstellen
        /// Types für die Liste sind alle möglichen Types
        /// </summary>
        public List<Type> InDynamicPins { get; private set; }

        /// <summary>
        /// Es gibt die Möglichkeit für ein Modul, Ports dynamisch zur Laufzeit beim ausführen zu erstellen
        /// Types für die Liste sind alle möglichen Types
        /// </summary>
        public List<Type> OutDynamicPins { get; private set; }

        /// <summary>
        /// Gibt es im Modul dynamische Ports?
        /// </summary>
        public bool SupportsDynamicPorts { get { return InDynamicPins.Count > 0 || OutDynamicPins.Count > 0; } }

        /// <summary>
        /// Erstellt einen neuen Dynamischen Port am Modul
        /// </summary>
        /// <param name="name">Name des Ports</param>
        /// <param name="description">Beschreibung des Ports</param>
        /// <param name="direction">Eingang/Ausgang des Ports</param>
        /// <param name="type">Typ des Ports</param>
        /// <returns>TRUE/FALSE</returns>
        public bool AddDynamicPort(string name, string description, PortDirection direction, Type type)
        {
            if (!SupportsDynamicPorts)
            {
                return false;
            }

            switch (direction)
            {
                case PortDirection.InPort: //Input Port
                    if (!InDynamicPins.Contains(type)) //Prüfen ob der Typ vorhanden ist
                        return false;
                    break;
                case PortDirection.OutPort: //Output Port
                    if (!OutDynamicPins.Contains(type)) //Prüfen ob der Typ vorhanden ist
                        return false;
                    break;
            }

            Type t = typeof(Port<>).MakeGenericType(new[] { type }); //Type des Ports ermitteln
            object[] Params = new object[] { direction.ToString() + Ports.AllPorts.Count, this, direction, new WSContracts.TypeInfo.WSTypeInfo() }; //Parameter erstellen

            AbstractPort port = (AbstractPort)Activator.CreateInstance(t, Params); //Port erstellen
            port.Description.Value = name; //Namen übergeben
            port.Help.Value = description; //Beschreibung übergeben

            Ports.Add(port);
            OnAddDynamicPort(port);

            return true;
        }

        protected virtual void OnAddDynamicPort(AbstractPort port)
        {
        }

        /// <summary>
        ///     UUID des Moduls
        /// </summary>
        public string UUID
        {
            get { return WSObject.Identifier.UUID; }
        }

        /// <summary>
        /// Eindeutiger menschlich lesbarer Identifier
        /// </summary>
        public string HumandreadableIdentifier
        {
            get { return WSObject.Identifier.HumanreadableUniqueId; }
        }

        /// <summary>
        ///     Ist der Prozessor in Ausführung?
        /// </summary>
        public bool IsRunning { get; private set; }

        /// <summary>
        ///     Wird von der Sequence aufgerufen um den Prozessor zu starten
        /// </summary>
        public virtual void Start()
        {
            IsRunning = true;
        }

        /// <summary>
        /// Function will be called if one sequencer iteration is done
        /// </summary>
        public virtual void SequenceDone()
        {
            
        }

        /// <summary>
        ///     Wird von der Sequence aufgerufen um den Prozessor zu stoppen
        /// </summary>
        public virtual void Stop()
        {
            IsRunning = false;
        }

        /// <summary>
        /// Wird aufgerufen, wenn der Prozessor endgültig beendet wird ( z.B. die komplette Project wird unloaded)
        /// </summary>
        public virtual void Shutdown()
        {

        }

        public abstract void Process();

        /// <summary>
        ///     Enthält die UseCases von erlaubten Modulen für den Processor
        /// </summary>
        public List<WSUseCase> UseCase
        {
            get { return WSObject.UseCase; }
            set { WSObject.UseCase = value; }
        }

        public object ReadParameter(WSIdentifier parameterId)
        {
            return Params.Get(parameterId);
        }

        public void WriteParameter(WSIdentifier paramId, string value)
        {
            Params.Set(paramId, value);
        }

        public event Action<WSIdentifier> NotifyClientsEvent;

        List<AbstractParameter> IProcess.GetParams()
        {
            return Params.Parameters.ToList();
        }

        List<AbstractPort> IProcess.GetPorts()
        {
            return Ports.AllPorts;
        }

        public bool InvisibleInItemBase { get; set; }

        public bool SequencerDisabled { get; set; }

        [XmlIgnore]
        protected Protector mProtector = new Protector();

        /// <summary>
        /// Aktualisiert von außen die Clientanwendung
        /// </summary>
        protected void NotifyClients()
        {
            Action<WSIdentifier> notifyClientsEvent = NotifyClientsEvent;
            if (notifyClientsEvent != null)
            {
                notifyClientsEvent(WSObject.Identifier);
            }
        }
        #endregion
    }
}
