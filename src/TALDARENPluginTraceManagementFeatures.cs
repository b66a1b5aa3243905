namespace TALDAREN.Plugin.TraceManagement.Abstractions;

/// <summary>
/// 追溯管理模块 Feature
/// </summary>
public class TALDARENPluginTraceManagementFeatures
{
    /// <summary>
    /// Every feature name below starts with this prefix, e.g. "LMES.TraceManagement.Enable".
    /// </summary>
    private const string Prefix = "LMES";

    /// <summary>
    /// 追溯管理模块 功能组 LMES.TraceManagement
    /// </summary>
    public const string GroupName = Prefix + ".TraceManagement";

    /// <summary>
    /// 追溯管理模块 使能 LMES.TraceManagement.Enable
    /// </summary>
    public const string Enable = GroupName + "." + nameof(Enable);

    /// <summary>
    /// 追溯管理模块 产品字段列配置 LMES.TraceManagement.ProductFieldEnable
    /// </summary>
    public const string ProductFieldsEnable = GroupName + ".ProductFieldEnable";

    /// <summary>
    /// 追溯管理模块 工序来源字段配置 LMES.TraceManagement.WorkSectionSourceEnable
    /// </summary>
    public const string WorkSectionSourceEnable = GroupName + "." + nameof(WorkSectionSourceEnable);
}
