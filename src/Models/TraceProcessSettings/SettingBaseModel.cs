using TALDAREN.Plugin.MesSuite.Abstractions.Enums;
using TALDAREN.Plugin.TraceManagement.Abstractions.Enums;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Models.TraceProcessSettings;

/// <summary>
/// Base for process settings, optionally scoped to a production line segment; a null id applies no
/// segment.
/// </summary>
public class SettingBaseModel 
{
    /// <summary>
    /// 生产线段Id
    /// </summary>
    public Guid? ProductionLineSegmentId { get; set; }
}

/// <summary>
/// Lists the work sections a setting covers; the two empty subclasses below reuse this shape.
/// </summary>
public class MissProcessSettingModel : SettingBaseModel
{
    /// <summary>
    /// 工序Ids
    /// </summary>
    public List<Guid> WorkSectionIds { get; set; }

    /// <summary>
    /// 检测项
    /// </summary>
    public string DetectThing { get; set; }
}

/// <summary>
/// 产品信息更新配置
/// </summary>
public class ProductUpdateSettingModel : MissProcessSettingModel
{

}

/// <summary>
/// 产品状态检测配置
/// </summary>
public class ProductStatusDetectSettingModel : MissProcessSettingModel 
{

}

/// <summary>
/// 产品信息分发
/// </summary>
public class ProductInfoDistributionModel : SettingBaseModel
{
    /// <summary>
    /// 来源
    /// </summary>
    public string Source { get; set; }

    /// <summary>
    /// 来源类型
    /// </summary>
    public ParameterType SourceType { get; set; }

    /// <summary>
    /// 目标类型
    /// </summary>
    public ProductInfoDistributionTargetType TargetType { get; set; }

    /// <summary>
    /// 目标 一般由产品模块的UpdateField构造
    /// </summary>
    public string Target { get; set; }

    /// <summary>
    /// 工序Id
    /// </summary>
    public Guid WorkSectionId { get; set; }
}
