namespace TALDAREN.Plugin.TraceManagement.Abstractions.Implements;

/// <summary>
/// 默认追溯提供者
/// </summary>
public class DefaultTraceProvider : ITraceProvider
{
}
