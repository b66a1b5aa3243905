/*
 * ABP module marker with no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace TALDAREN.Plugin.TraceManagement.Abstractions
{
    public class TALDARENPluginTraceManagementAbstractionsModule : AbpModule
    {
    }
}
