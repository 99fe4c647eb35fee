// Stand-in for Revit's API (Autodesk.Revit.DB): unit and spec ids, a document's display units and
// the conversions between display units and Revit's internal units (feet, square and cubic feet,
// radians).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ForgeTypeId
    {
        public ForgeTypeId(string typeId)
        {
            TypeId = typeId;
        }

        public string TypeId { get; }

        public override bool Equals(object obj) => obj is ForgeTypeId other && other.TypeId == TypeId;

        public override int GetHashCode() => TypeId.GetHashCode();

        public override string ToString() => TypeId;

        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !(a == b);
    }

    public static class UnitTypeId
    {
        public static ForgeTypeId General { get; } = new ForgeTypeId("autodesk.unit.unit:general");
        public static ForgeTypeId Feet { get; } = new ForgeTypeId("autodesk.unit.unit:feet");
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("autodesk.unit.unit:millimeters");
        public static ForgeTypeId SquareMeters { get; } = new ForgeTypeId("autodesk.unit.unit:squareMeters");
        public static ForgeTypeId CubicMeters { get; } = new ForgeTypeId("autodesk.unit.unit:cubicMeters");
        public static ForgeTypeId Degrees { get; } = new ForgeTypeId("autodesk.unit.unit:degrees");
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId Number { get; } = new ForgeTypeId("autodesk.spec.aec:number");
        public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:length");
        public static ForgeTypeId Area { get; } = new ForgeTypeId("autodesk.spec.aec:area");
        public static ForgeTypeId Volume { get; } = new ForgeTypeId("autodesk.spec.aec:volume");
        public static ForgeTypeId Angle { get; } = new ForgeTypeId("autodesk.spec.aec:angle");

        /// <summary>The spec of a measurable parameter type; null for the others.</summary>
        internal static ForgeTypeId Of(ParameterType parameterType)
        {
            switch (parameterType)
            {
                case ParameterType.Number: return Number;
                case ParameterType.Length: return Length;
                case ParameterType.Area: return Area;
                case ParameterType.Volume: return Volume;
                case ParameterType.Angle: return Angle;
                default: return null;
            }
        }
    }

    public class FormatOptions
    {
        private readonly ForgeTypeId _unitTypeId;

        public FormatOptions(ForgeTypeId unitTypeId)
        {
            _unitTypeId = unitTypeId;
        }

        public ForgeTypeId GetUnitTypeId() => _unitTypeId;
    }

    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> _options = new Dictionary<ForgeTypeId, FormatOptions>();

        /// <summary>Stand-in: a metric project's display units.</summary>
        public Units()
        {
            _options[SpecTypeId.Number] = new FormatOptions(UnitTypeId.General);
            _options[SpecTypeId.Length] = new FormatOptions(UnitTypeId.Millimeters);
            _options[SpecTypeId.Area] = new FormatOptions(UnitTypeId.SquareMeters);
            _options[SpecTypeId.Volume] = new FormatOptions(UnitTypeId.CubicMeters);
            _options[SpecTypeId.Angle] = new FormatOptions(UnitTypeId.Degrees);
        }

        /// <summary>
        /// Only the five specs set in the constructor are keys, so any other spec throws
        /// KeyNotFoundException here, while Revit gives format options for every measurable spec.
        /// </summary>
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => _options[specTypeId];

        public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options) => _options[specTypeId] = options;
    }

    public static class UnitUtils
    {
        /// <summary>How many of each unit make one internal unit.</summary>
        private static readonly Dictionary<ForgeTypeId, double> PerInternal = new Dictionary<ForgeTypeId, double>
        {
            { UnitTypeId.General, 1 },
            { UnitTypeId.Feet, 1 },
            { UnitTypeId.Millimeters, 304.8 },
            { UnitTypeId.SquareMeters, 0.09290304 },
            { UnitTypeId.CubicMeters, 0.028316846592 },
            { UnitTypeId.Degrees, 180 / System.Math.PI },
        };

        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / Factor(unitTypeId);

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * Factor(unitTypeId);

        /// <summary>
        /// Only the six units in PerInternal convert here, while Revit converts any unit it
        /// defines, so a conversion that works in Revit can throw in this stub.
        /// </summary>
        private static double Factor(ForgeTypeId unitTypeId)
        {
            if (unitTypeId == null || !PerInternal.TryGetValue(unitTypeId, out double factor))
                throw new Exceptions.ArgumentException("The unit is not a valid unit.");
            return factor;
        }
    }
}
