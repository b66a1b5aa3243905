/*
 * Groups the TraceModel rows of one product as a list subclass with summary header fields. It also
 * describes table layouts whose columns can nest child columns for display and export. The
 * constructors only fill the list, and the header fields SerialNumber, OnlineTime, UpdateCode and
 * OrderBy are set separately.
 */
using TALDAREN.Plugin.MesSuite.Abstractions.Enums;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;

public class TraceSummaryModel : List<TraceModel>
{
    public string SerialNumber { get; set; }

    public DateTime OnlineTime { get; set; }

    public string UpdateCode { get; set; }

    public DateTime OrderBy { get; set; }

    /// <summary>
    /// Adds the single trace, but copies none of its values into the header properties. Those stay
    /// at null or DateTime.MinValue until they are set.
    /// </summary>
    public TraceSummaryModel(TraceModel trace)
    {
        base.Add(trace);
    }

    /// <summary>
    /// List&lt;T&gt; copies the sequence, so later changes to the source collection do not affect
    /// this summary.
    /// </summary>
    public TraceSummaryModel(IEnumerable<TraceModel> traces) : base(traces)
    { }
}

public class TraceTableLayoutModel
{
    /// <summary>
    /// 表格Id
    /// </summary>
    public Guid TableId { get; set; }

    /// <summary>
    /// 表格名称
    /// </summary>
    public string TableName { get; set; }

    /// <summary>
    /// 列定义
    /// </summary>
    public List<TraceTableLayoutColumnModel> Columns { get; set; } = new List<TraceTableLayoutColumnModel>();

    /// <summary>
    /// 树形结构定义，一般最多支持两级，每一级只能取一个列，否则无法和模型一一对应
    /// </summary>
    public List<TraceTableLayoutColumnModel> Trees { get; set; } = new List<TraceTableLayoutColumnModel>();

    /// <summary>
    /// 冻结列
    /// </summary>
    public int FreezingColumn { get; set; }

    /// <summary>
    /// 是否是汇总列表格
    /// </summary>
    public bool IsSummary { get; set; }

    /// <summary>
    /// 是否是扩展（查动态列）汇总列表格
    /// </summary>
    public bool IsExtendSummary { get; set; }
}

/// <summary>
/// A column definition whose Width defaults to 200 and whose Childs starts empty.
/// </summary>
public class TraceTableLayoutColumnModel
{
    /// <summary>
    /// 仅用于统一导出，如果使用页面自定义导出，列信息不可导出
    /// </summary>
    /// <param name="key">列的关键key</param>
    /// <param name="name">列的显示名称</param>
    /// <param name="group">列所属的参数分组</param>
    /// <param name="notExportable">不可到处</param>
    /// <param name="isBusinessField">是否业务字段</param>
    /// <param name="type">数据小类，如果该列是某个小类的参数组，那么会通过该小类进行参数组详细数据单值参数多列展开</param>
    public TraceTableLayoutColumnModel(string key, string name, string? group = null, bool isBusinessField = false, bool notExportable = false, ParameterType? type = null)
    {
        // In the constructor signature isBusinessField comes before notExportable, so positional
        // arguments must follow that order.
        Key = key;
        Name = name;
        NotExportable = notExportable;
        Group = group;
        IsBusinessField = isBusinessField;
        ParameterType = type;
    }

    public string Key { get; set; }

    public string Name { get; set; }

    public double Width { get; set; } = 200;

    public string? Group { get; set; }

    public bool NotExportable { get; set; }

    /// <summary>
    /// 是业务字段,即是否是追溯已有的字段
    /// </summary>
    public bool IsBusinessField { get; set; }

    /// <summary>
    /// 参数大类
    /// </summary>
    public ParameterType? ParameterType { get; set; }

    /// <summary>
    /// 列的下级，每个子列只有关键参数有意义(权重参数，汇总参数)
    /// </summary>

    public List<TraceTableLayoutColumnModel> Childs { get; set; } = new List<TraceTableLayoutColumnModel>();
}
