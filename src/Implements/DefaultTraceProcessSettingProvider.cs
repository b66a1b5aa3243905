/*
 * Empty default providers that take every default method body of their interfaces, so each lookup
 * returns an empty list or null.
 */
using TALDAREN.Plugin.TraceManagement.Abstractions.Interfaces;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Implements;

public class DefaultTraceProcessSettingProvider : ITraceProcessSettingProvider
{ }

public class DefaultTraceProductModelConfigProvider : ITraceProductModelConfigProvider
{ }
