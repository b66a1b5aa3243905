/*
 * Registers the default trace providers and the trace-management options.
 */
using TALDAREN.Plugin.TraceManagement.Abstractions.Implements;
using TALDAREN.Plugin.TraceManagement.Abstractions.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace TALDAREN.Plugin.TraceManagement.Abstractions;

public static class TALDARENPluginTraceManagementExtensions
{
    /// <summary>
    /// 尝试 添加追溯模块 配置
    /// </summary>
    /// <param name="services"></param>
    /// <param name="setupAction"></param>
    /// <returns></returns>
    public static IServiceCollection TryAddTraceManagement(this IServiceCollection services, Action<TALDARENPluginTraceManagementOptions>? setupAction = null)
    {
        // TryAdd keeps any earlier registration of the same service. Custom providers registered
        // before this call therefore win over the defaults.
        services.TryAddSingleton<ITraceProvider, DefaultTraceProvider>();
        services.TryAddSingleton<ITraceProcessSettingProvider, DefaultTraceProcessSettingProvider>();
        services.TryAddSingleton<ITraceProductModelConfigProvider, DefaultTraceProductModelConfigProvider>();
        // Without an action, an empty Configure still makes the options resolvable. With an
        // action, PostConfigure runs it after all normal Configure actions.
        if (setupAction == null)
            services.AddOptions().Configure<TALDARENPluginTraceManagementOptions>(options => { });
        else
            services.AddOptions().PostConfigure(setupAction);
        return services;
    }
}
