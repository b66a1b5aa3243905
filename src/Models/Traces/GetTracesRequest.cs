/*
 * Paged trace-list query built on the count filters. It derives flags for accurate and cascade
 * searches and adds helpers to copy the request and widen its time window.
 */
using TALDAREN.Plugin.MesSuite.Abstractions.Enums;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;

/// <summary>
/// 追溯列表查询请求
/// </summary>
public class GetTracesRequest : GetTracesCountRequest
{
    public IEnumerable<Guid> WorkSectionIds { get; set; }

    public bool IncludeParams { get; set; }

    public bool IncludeMaterials { get; set; }

    public bool IsAsc { get; set; }

    public int SkipCount { get; set; }

    public string[] SelectColumns { get; set; }

    public bool ProcessData { get; set; }

    public bool IsCustomized { get; set; }

    /// <summary>
    /// True only in accurate mode when at least one of MaterialCode, SerialNumber or UpdateCode is
    /// not blank. A request with only ProductModel set therefore gives false.
    /// </summary>
    public bool IsAccurateQueryValid => SearchMode == SearchMode.Accurate
        && (!MaterialCode.IsNullOrWhiteSpace() || !SerialNumber.IsNullOrWhiteSpace() || !UpdateCode.IsNullOrWhiteSpace());

    /// <summary>
    /// Same idea as the accurate check, but MaterialCode does not count, and a customized request
    /// is never treated as a cascade search.
    /// </summary>
    public bool IsCascadeSearch => SearchMode == SearchMode.Accurate
        && (!SerialNumber.IsNullOrWhiteSpace() || !UpdateCode.IsNullOrWhiteSpace())
        && !IsCustomized;

    /// <summary>
    /// Shallow copy, so WorkSectionIds, SerialNumbers, MaterialCodes and SelectColumns stay shared
    /// with the original. Replace them in the copy rather than mutating them.
    /// </summary>
    public GetTracesRequest Clone()
    {
        return MemberwiseClone() as GetTracesRequest;
    }

    /// <summary>
    /// 时间范围前后各扩展一个月
    /// </summary>
    public void ExtendDateTimeRange()
    {
        // The MinValue and MaxValue sentinels are skipped because moving them a month would leave
        // the DateTime range and throw. AddMonths clamps to the month end, so a From on the 31st
        // of a month moves to the last day of the month before.
        if (From != DateTime.MinValue && From != DateTime.MaxValue)
        {
            From = From.AddMonths(-1);
        }

        if (To != DateTime.MinValue && To != DateTime.MaxValue)
        {
            To = To.AddMonths(1);
        }
    }

    /// <summary>
    /// Results are capped at 50000 unless the caller sets another value.
    /// </summary>
    public int MaxResultCount { get; set; } = 50000;
}
