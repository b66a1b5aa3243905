namespace TALDAREN.Plugin.TraceManagement.Abstractions.Enums;

/// <summary>
/// 产品信息分发目标类型
/// </summary>
public enum ProductInfoDistributionTargetType
{
}
