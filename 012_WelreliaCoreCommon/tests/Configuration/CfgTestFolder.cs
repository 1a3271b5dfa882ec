/*
 * Gives each configuration test its own empty folder under the system temp path, named with a
 * fresh GUID so that parallel or repeated runs never share one. Write and Read put and fetch files
 * there by bare name, and Dispose deletes the whole tree. AxisDef is the definition text that most
 * tests write as Axis.cfgDef.
 */
using System;
using System.IO;
using System.Text;

namespace Welrelia.Core.Common.Tests.Configuration
{
    /// <summary>
    /// A temporary folder for the configuration tests, with a definition file of two parameters in
    /// section Axis: Sim (BOOL, default 0) and Speed (LNG 1..100, default 10), whose Enable rule reads Sim.
    /// </summary>
    internal sealed class CfgTestFolder : IDisposable
    {
        /// <summary>
        /// With the defaults Sim=0 and Mode="on", the Enable expression (Sim = 1) And Not ("Mode" =
        /// "off") is false, which is why the tests expect Speed to start disabled.
        /// </summary>
        public const string AxisDef =
            "[Common]\r\nVersion=1\r\n" +
            "[Parametersections\\Axis]\r\nNodeType=SECTION\r\n" +
            "[Parametersections\\Axis\\Sim]\r\nNodeType=PARAM\r\nDataType=BOOL\r\nDefaultValue=0\r\nAccessRights=A\r\nDisplayRights=A\r\n" +
            "[Parametersections\\Axis\\Speed]\r\nNodeType=PARAM\r\nName=\r\nDataType=LNG\r\nDefaultValue=10\r\nMin=1\r\nMax=100\r\nAccessRights=A\r\nDisplayRights=A\r\n" +
            "[Parametersections\\Axis\\Speed\\Enable]\r\n<Rules>=(Sim = 1) And Not (\"Mode\" = \"off\")\r\nSim=..\\Sim\r\nMode=..\\Mode\r\n" +
            "[Parametersections\\Axis\\Mode]\r\nNodeType=PARAM\r\nDataType=STR\r\nDefaultValue=on\r\nAccessRights=A\r\nDisplayRights=A\r\n";

        /// <summary>
        /// Ends with the directory separator, so callers build file paths by plain concatenation
        /// such as Path + name.
        /// </summary>
        public readonly string Path;

        public CfgTestFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cfgtest_" + Guid.NewGuid().ToString("N")) + System.IO.Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path);
        }

        public string Write(string name, string text)
        {
            // Writing and reading use the same encoding, so non-ASCII text such as the comment in
            // the ini tests comes back unchanged.
            File.WriteAllText(Path + name, text, Encoding.GetEncoding(1252));
            return Path + name;
        }

        public string Read(string name)
        {
            return File.ReadAllText(Path + name, Encoding.GetEncoding(1252));
        }

        public void Dispose()
        {
            // The recursive delete also removes subfolders a test created, such as sub or Backup.
            Directory.Delete(Path, true);
        }
    }
}
