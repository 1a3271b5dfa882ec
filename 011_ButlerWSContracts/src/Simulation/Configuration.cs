/*
 * Shared simulator Url and Port; as static non-readonly fields, any change applies process-wide.
 */
using System;

namespace Butler.WSContracts.Simulation
{
    public class Configuration
    {
        public static String Url = "ButlerSimulator";
        public static int Port = 8099;
    }
}
