using System;

namespace Welrelia.Core.Common.Configuration
{
	/// <summary>
	/// Dieser Fehler wird wird erzeugt, wenn ein Parameter außerhalb des gültigen Wertebereichs [MinValue, MaxValue] geändert wird.
	/// </summary>
	public class ParameterValueOutOfRangeExcption : Exception
	{
        private CfgParameter mParameter;
        private object mActualValue;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ParameterValueOutOfRangeExcption"/>-Klasse. 
        /// </summary>
        /// <param name="parameter">Betroffener Konfigurations-Parameter.</param>
        public ParameterValueOutOfRangeExcption(CfgParameter parameter)
            : this(parameter, null, null)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ParameterValueOutOfRangeExcption"/>-Klasse mit einer Fehlermeldung.
        /// </summary>
        /// <param name="parameter">Betroffener Konfigurations-Parameter.</param>
        /// <param name="message">Die Meldung, in der der Fehler beschrieben wird.</param>
        public ParameterValueOutOfRangeExcption(CfgParameter parameter, string message)
            : this(parameter, message, null)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ParameterValueOutOfRangeExcption"/>-Klasse mit einer Fehlermeldung und dem tatsächlichen Wert vom Typ object.
        /// </summary>
        /// <param name="parameter">Betroffener Konfigurations-Parameter.</param>
        /// <param name="message">Die Meldung, in der der Fehler beschrieben wird.</param>
        /// <param name="actualValue">Der aktuelle Parameterwert.</param>
        public ParameterValueOutOfRangeExcption(CfgParameter parameter, string message, object actualValue)
            : base(message)
        {
            mParameter = parameter;
            mActualValue = actualValue;
        }

        /// <summary>
        /// Den fehlerhaften Konfigurations-Parameter ermitteln.
        /// </summary>
        public CfgParameter Parameter
        {
            get
            {
                return mParameter;
            }
        }

        /// <summary>
        /// Den tatsächlichen Wert des Parameters ermitteln.
        /// </summary>
        public object ActualValue
        {
            get
            {
                return mActualValue;
            }
        }
	}	
}
