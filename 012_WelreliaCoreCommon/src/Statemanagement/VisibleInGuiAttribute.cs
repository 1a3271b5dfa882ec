using System;

namespace Welrelia.Core.Common.Statemanagement
{
    /// <summary>
    /// Class/Field Attribut, um eine Komponente der GUI sichtbar oder unsichtbar zu machen
    /// </summary>
    /// <example>
    ///     [VisibleInGui(false)] // this class will not be visible in the gui
    ///     class StateBase {
    ///         [VisibleInGui(true)] // this field will be visible in the gui
    ///         public bool GuiVisibleField;
    /// }
    /// </example>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class VisibleInGuiAttribute : Attribute
    {
        private bool mVisible;

        /// <summary>
        /// Erzeugt das Attribut mit der angegebenen Sichtbarkeit
        /// </summary>
        /// <param name="visible">true wenn Objekt im Gui sichtbar werden soll, ansonsten false</param>
        public VisibleInGuiAttribute(bool visible)
        {
            mVisible = visible;
        }

        /// <summary>
        /// Gibt an ob die Komponente im Gui sichtbar wird
        /// </summary>
        public bool Visible
        {
            get { return mVisible; }
        }
    }
}
