using TALDAREN.Plugin.MesSuite.Abstractions.Enums;
using Volo.Abp.ObjectExtending;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Models.TraceProductModelConfigs;

/// <summary>
/// 产品型号维度二级分类方法
/// </summary>
public class TraceProductModelConfigModel : ExtensibleObject
{
    /// <summary>
    /// 产品型号Id，如果设置型号Id 跟产品型号不能共存，为空要求产品型号必填
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>                                                           
    /// 产品型号，可做模糊匹配，*代表所有产品型号都进入，目前不支持且和产品型号Id共存（准备用作业分类器导航到工件模型的关键代码）
    /// </summary>
    public string? ProductModel { get; set; }

    /// <summary>
    /// 指定工序的参数列表
    /// </summary>
    public List<ProductModel2WorkSectionModel>? ProductModel2WorkSections { get; set; }

    /// <summary>
    /// Optional name for this config.
    /// </summary>
    public string? ConfigName { get; set; }
}

/// <summary>
/// 指定工序的参数
/// </summary>
public class ProductModel2WorkSectionModel
{
    /// <summary>
    /// 工序Id
    /// </summary>
    public Guid WorkSectionId { get; set; }

    /// <summary>
    /// 基础参数列表（使用ParameterType枚举区分参数类型）
    /// </summary>
    public List<WorkSection2ParamModel>? WorkSection2Params { get; set; }
}

/// <summary>
/// 工序参数（使用ParameterType枚举区分参数类型）
/// </summary>
public class WorkSection2ParamModel
{
    /// <summary>
    /// 基础参数类型  工序参数（WorkSectionParameter）、工位参数（WorkStationParameter）、工序步骤参数（WorkSectionStepParameter）、物料参数（MaterialParameter）、物料详细参数（MaterialDetailParameter）
    /// </summary>
    public ParameterType ParamKind { get; set; }

    /// <summary>
    /// Null unless assigned.
    /// </summary>
    public List<ParamItemModel> Items { get; set; }
}

/// <summary>
/// 工序参数列表
/// </summary>
public class ParamItemModel
{
    /// <summary>
    /// 参数Id
    /// </summary>
    public string? ParamId { get; set; }

    /// <summary>
    /// 解析方法Id
    /// </summary>
    public Guid? BarcodeAnalysisId { get; set; }

    /// <summary>
    /// 解析详细名称
    /// </summary>
    public string? BarcodeAnalysisDetailName { get; set; }
}
