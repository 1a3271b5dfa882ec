/*
 * Describes value types for the bus contracts: a bus-type enum and a read-only interface exposing
 * a type's name, units, numeric kind, optional limits, lookup table and supported buses.
 */
using System.Collections.Generic;

namespace Butler.WSContracts.TypeInfo
{
    public enum BusType
    {
        None = 0,
        KNX = 1,
    }

    public interface IType
    {
        string Name { get; }
        string Description { get; }

        string BusUnit { get; }
        string Unit { get; }

        int Id { get; }
        bool IsDiscret { get; }
        bool IsFloat { get; }

        Dictionary<string, Dictionary<string, string>> LookupTable { get; }
        double? Maximum { get; }
        double? Minimum { get; }

        List<BusType> BusTypes { get; }
    }
}
