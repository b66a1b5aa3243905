/*
 * Holds the trace record for one product passing one work section, together with its process
 * parameters and materials, plus the parameter and material entry types. The full constructor
 * copies every column except IsHistory, IsDeleted, Links and Brothers, which keep their defaults.
 * Design attributes give the display name and description of each field. A material entry can be
 * marked for unbinding, and Unbind records which material, detail and quantity are involved.
 */
using TALDAREN.Plugin.MesSuite.Abstractions.Enums;
using TALDAREN.Plugin.TraceManagement.Abstractions.Enums;
using SYC.Flow.Kernel;
using Volo.Abp.Data;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;

public class TraceModel : IHasExtraProperties
{
    /// <summary>
    /// Leaves ExtraProperties as the empty dictionary from its initializer, while Params,
    /// MaterialParams, Links and Brothers stay null.
    /// </summary>
    public TraceModel() { }

    /// <summary>
    /// Field initializers run before this body, so the extraProperties argument replaces the
    /// default dictionary. Passing null leaves ExtraProperties null.
    /// </summary>
    public TraceModel(int id, Guid workSectionId, string workSectionName, string serialNumber, string productName, string productModel, string orderCode, string workStationName, string formulaName, string formulaVersion, DateTime? entryTime, DateTime finishTime, string updateCode, string unqualifiedReason, bool isQualified, JudgmentResultType? repairFlag, string shift, TraceDataType dataType, bool fromFlow, List<TraceParamModel> @params, List<TraceMaterialModel> materialParams, ExtraPropertyDictionary extraProperties)
    {
        Id = id;
        WorkSectionId = workSectionId;
        WorkSectionName = workSectionName;
        SerialNumber = serialNumber;
        ProductName = productName;
        ProductModel = productModel;
        OrderCode = orderCode;
        WorkStationName = workStationName;
        FormulaName = formulaName;
        FormulaVersion = formulaVersion;
        EntryTime = entryTime;
        FinishTime = finishTime;
        UpdateCode = updateCode;
        UnqualifiedReason = unqualifiedReason;
        IsQualified = isQualified;
        RepairFlag = repairFlag;
        Shift = shift;
        DataType = dataType;
        FromFlow = fromFlow;
        Params = @params;
        MaterialParams = materialParams;
        ExtraProperties = extraProperties;
    }

    public int Id { get; set; }

    /// <summary>
    /// 追溯模型关联的工序Id
    /// </summary>
    [Design("工序Id", "追溯模型关联的工序Id")]
    public Guid WorkSectionId { get; set; }

    /// <summary>
    /// 追溯模型关联的工序名称
    /// </summary>
    [Design("工序名称", "追溯模型关联的工序名称")]
    public string WorkSectionName { get; set; }

    /// <summary>
    /// 追溯模型关联的产品码
    /// </summary>
    [Design("产品码", "追溯模型关联的产品码")]
    public string SerialNumber { get; set; }

    /// <summary>
    /// 追溯模型关联的产品名称
    /// </summary>
    [Design("产品名称", "追溯模型关联的产品名称")]
    public string ProductName { get; set; }

    /// <summary>
    /// 追溯模型关联的产品型号
    /// </summary>
    [Design("产品型号", "追溯模型关联的产品型号")]
    public string ProductModel { get; set; }

    /// <summary>
    /// 追溯模型关联的工单号
    /// </summary>
    [Design("工单号", "追溯模型关联的工单号")]
    public string OrderCode { get; set; }

    /// <summary>
    /// 追溯模型关联的工位名称
    /// </summary>
    [Design("工位名称", "追溯模型关联的工位名称")]
    public string WorkStationName { get; set; }

    /// <summary>
    /// 追溯模型关联的配方名
    /// </summary>
    [Design("配方名", "追溯模型关联的配方名")]
    public string FormulaName { get; set; }

    /// <summary>
    /// 追溯模型关联的配方版本
    /// </summary>
    [Design("配方版本", "追溯模型关联的配方版本")]
    public string FormulaVersion { get; set; }

    /// <summary>
    /// 追溯模型关联的进站时间
    /// </summary>
    [Design("进站时间", "追溯模型关联的进站时间")]
    public DateTime? EntryTime { get; set; }

    /// <summary>
    /// 追溯模型关联的完工时间
    /// </summary>
    [Design("完工时间", "追溯模型关联的完工时间")]
    public DateTime FinishTime { get; set; }

    /// <summary>
    /// 追溯模型关联的更新码
    /// </summary>
    [Design("更新码", "追溯模型关联的更新码")]
    public string UpdateCode { get; set; }

    /// <summary>
    /// 追溯模型关联的不合格原因
    /// </summary>
    [Design("不合格原因", "追溯模型关联的不合格原因")]
    public string UnqualifiedReason { get; set; }

    /// <summary>
    /// 追溯模型关联的是否合格标识
    /// </summary>
    [Design("是否合格", "追溯模型关联的是否合格标识")]
    public bool IsQualified { get; set; }

    /// <summary>
    /// 追溯模型关联的返修标识
    /// </summary>
    [Design("返修标识", "追溯模型关联的返修标识")]
    public JudgmentResultType? RepairFlag { get; set; }

    /// <summary>
    /// 追溯模型关联的班次
    /// </summary>
    [Design("班次", "追溯模型关联的班次")]
    public string Shift { get; set; }

    /// <summary>
    /// 追溯模型关联的数据类型
    /// </summary>
    [Design("数据类型", "追溯模型关联的数据类型")]
    public TraceDataType DataType { get; set; }

    public bool FromFlow { get; set; }

    public List<TraceParamModel> Params { get; set; }

    public List<TraceMaterialModel> MaterialParams { get; set; }

    public bool IsHistory { get; set; }

    public bool IsDeleted { get; set; }

    /// <summary>
    /// Links and Brothers hold other TraceModel instances attached to this one. No constructor
    /// fills them, so both start null.
    /// </summary>
    public List<TraceModel> Links { get; set; }

    public List<TraceModel> Brothers { get; set; }

    /// <summary>
    /// Initialized here so objects built with the parameterless constructor always have a usable
    /// dictionary for IHasExtraProperties.
    /// </summary>
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new ExtraPropertyDictionary();
}

public class TraceParamModel
{
    public TraceParamModel() { }

    /// <summary>
    /// Chains to the parameterless constructor, so Id stays 0 until it is set.
    /// </summary>
    public TraceParamModel(string key, string value) : this()
    {
        Key = key;
        Value = value;
    }

    public int Id { get; set; }

    /// <summary>
    /// 参数Key
    /// </summary>
    [Design("参数Key", "参数Key")]
    public string Key { get; set; }

    /// <summary>
    /// 参数值
    /// </summary>
    [Design("参数值", "参数值")]
    public string Value { get; set; }
}

public class TraceMaterialModel
{
    public TraceMaterialModel() { }

    public TraceMaterialModel(string key, string value) : this()
    {
        Key = key;
        Value = value;
    }

    /// <summary>
    /// Each overload calls the shorter one. The four-argument form therefore sets Key and Value,
    /// then UnbindValue, then Id.
    /// </summary>
    public TraceMaterialModel(string key, string value, string unbindValue) : this(key, value)
    {
        UnbindValue = unbindValue;
    }

    public TraceMaterialModel(int id, string key, string value, string unbindValue) : this(key, value, unbindValue)
    {
        Id = id;
    }

    public int Id { get; set; }

    /// <summary>
    /// 物料Key
    /// </summary>
    [Design("物料Key", "物料Key")]
    public string Key { get; set; }

    /// <summary>
    /// 物料码
    /// </summary>
    [Design("物料码", "物料码")]
    public string Value { get; set; }

    /// <summary>
    /// 解绑之后的码
    /// </summary>
    public string? UnbindValue { get; set; }

    /// <summary>
    /// 会进行解绑动作.
    /// </summary>
    public bool WillUnbind { get; set; }

    /// <summary>
    /// 物料的唯一标识
    /// </summary>
    public Guid? MaterialId { get; set; }

    public Guid? MaterialDetailId { get; set; }

    public double? Quantity { get; set; }

    /// <summary>
    /// Only records the unbind request and its material details. It changes neither Value nor
    /// UnbindValue.
    /// </summary>
    public void Unbind(Guid? materialId, Guid? materialDetailId, double? quantity)
    {
        WillUnbind = true;
        MaterialId = materialId;
        MaterialDetailId = materialDetailId;
        Quantity = quantity;
    }
}
