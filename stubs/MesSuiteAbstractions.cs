// Stand-in for the sibling package TALDAREN.Plugin.MesSuite.Abstractions, which can't be had
// here: only the types that the trace management files use.
namespace TALDAREN.Plugin.MesSuite.Abstractions.Enums
{
    /// <summary>
    /// Judgment result, as the repair flag of a trace.
    /// </summary>
    public enum JudgmentResultType
    {
    }

    /// <summary>
    /// Kind of a base parameter.
    /// </summary>
    public enum ParameterType
    {
        WorkSectionParameter,
        WorkStationParameter,
        WorkSectionStepParameter,
        MaterialParameter,
        MaterialDetailParameter
    }

    /// <summary>
    /// How a query matches its codes.
    /// </summary>
    public enum SearchMode
    {
        Accurate,
        Fuzzy
    }
}

namespace TALDAREN.Plugin.MesSuite.Abstractions.Models
{
    /// <summary>
    /// An extra property, as listed in the export options.
    /// </summary>
    public class ExtraProperty
    {
    }
}
