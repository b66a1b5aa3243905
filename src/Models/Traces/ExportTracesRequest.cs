/*
 * Export request that reuses every list-query filter and adds table selection, a summary flag and
 * a configuration name.
 */
namespace TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;

/// <summary>
/// 追溯导出请求
/// </summary>
public class ExportTracesRequest : GetTracesRequest
{
    public Guid TableId { get; set; }

    public List<Guid> TableIds { get; set; }

    public bool IsSummary { get; set; }

    public string ConfigName { get; set; }
}
