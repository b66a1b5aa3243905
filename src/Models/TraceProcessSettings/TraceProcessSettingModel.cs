using Volo.Abp.ObjectExtending;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Models.TraceProcessSettings;

/// <summary>
/// 追溯过站设置
/// </summary>
public class TraceProcessSettingModel : ExtensibleObject
{
    /// <summary>
    /// 工件型号Id
    /// </summary>
    public Guid ProductId { get; set; }

    /// <summary>
    /// 工序Id
    /// </summary>
    public Guid WorkSectionId { get; set; }

    /// <summary>
    /// 产品漏过站配置
    /// </summary>
    public List<MissProcessSettingModel> MissProcessSettings { get; set; }

    /// <summary>
    /// 产品信息更新
    /// </summary>
    public List<ProductUpdateSettingModel> ProductUpdateSettings { get; set; }

    /// <summary>
    /// 产品状态检测
    /// </summary>
    public List<ProductStatusDetectSettingModel> ProductStatusDetectSettings { get; set; }

    /// <summary>
    /// 产品信息分发
    /// </summary>
    public List<ProductInfoDistributionModel> ProductInfoDistributions { get; set; }
}
