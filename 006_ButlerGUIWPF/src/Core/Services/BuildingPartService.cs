/*
 * Publishes the object selected in the building structure, so other panes (the device selector)
 * follow the selection.
 */
using System;

namespace Butler.GUI.Core.Services
{
    public static class BuildingPartService
    {
        private static object mSelectObject;

        public static event EventHandler SelectedObjectChanged;

        public static object SelectObject
        {
            get { return mSelectObject; }
            set
            {
                if (mSelectObject == value)
                {
                    return;
                }
                mSelectObject = value;
                EventHandler handler = SelectedObjectChanged;
                if (handler != null)
                {
                    handler(null, EventArgs.Empty);
                }
            }
        }
    }
}
