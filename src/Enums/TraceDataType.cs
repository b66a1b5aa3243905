namespace TALDAREN.Plugin.TraceManagement.Abstractions.Enums;

/// <summary>
/// 追溯数据类型
/// </summary>
public enum TraceDataType
{
    Normal
}
