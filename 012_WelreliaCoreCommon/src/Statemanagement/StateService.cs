namespace Welrelia.Core.Common.Statemanagement
{
    /// <summary>
    /// Service zur Verwaltung und Synchronisation von globalem Zustand
    /// </summary>
    public class StateService
    {
        private StateService()
        {

        }

        /// <summary>
        /// StateItemsList of the core
        /// </summary>
        public static StateItemList StateItems
        {
            get { return mStateItems; }
        }

        static StateItemList mStateItems = new StateItemList();

    }
}
