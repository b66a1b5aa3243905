/*
 * Filter set for counting traces, which the list request and the export request inherit.
 */
using TALDAREN.Plugin.MesSuite.Abstractions.Enums;
using TALDAREN.Plugin.TraceManagement.Abstractions.Enums;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;

/// <summary>
/// 追溯数量查询请求
/// </summary>
public class GetTracesCountRequest
{
    public string ProductModel { get; set; }

    public string SerialNumber { get; set; }

    public List<string> SerialNumbers { get; set; }

    public string MaterialCode { get; set; }

    public List<string> MaterialCodes { get; set; }

    public string UpdateCode { get; set; }

    public string OrderCode { get; set; }

    /// <summary>
    /// When From and To are not set they stay at DateTime.MinValue.
    /// </summary>
    public DateTime From { get; set; }

    public DateTime To { get; set; }

    public bool? IsQualified { get; set; }

    public Guid? WorkSectionId { get; set; }

    public bool OnlyLatest { get; set; }

    public string MaterialKey { get; set; }

    public JudgmentResultType? RepairFlag { get; set; }

    /// <summary>
    /// New requests default to accurate search and Normal data. DataType is nullable, so a caller
    /// can still set it to null.
    /// </summary>
    public SearchMode SearchMode { get; set; } = SearchMode.Accurate;

    public TraceDataType? DataType { get; set; } = TraceDataType.Normal;
}
