/*
 * Loads the configuration section a view model is known under: the section of that name in a
 * definition file beside the program (e.g. BuildingPartDef.Dat, section "Room"). Every call gives
 * a section of its own, which the object fills with its current values through Init.
 */
using System;
using System.IO;
using Welrelia.Core.Common.Configuration;

namespace Butler.GUI.WPF.Common
{
    public static class SectionLoader
    {
        public static CfgSection LoadSection(IConfigurableObject configurableObject, string file, string section)
        {
            CfgConfiguration configuration = new CfgConfiguration(false);
            configuration.CfgFiles.LoadDefsOnly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), configuration);
            // LoadDefsOnly leaves the file loading, and a loading file takes values without
            // raising the changed event.
            configuration.CfgFiles["Racks"].Loading = false;
            CfgSection result = configuration.Views.MainView.Sections[section];
            configurableObject.Init(result);
            return result;
        }
    }
}
