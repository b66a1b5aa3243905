/*
 * Hooks used when trace query results are exported: dynamic parameter lookup, static value
 * conversion and extra trace properties. Each one has a no-op default, so an export works without
 * any setup.
 */
using TALDAREN.Plugin.MesSuite.Abstractions.Models;

namespace TALDAREN.Plugin.TraceManagement.Abstractions
{
    public class TALDARENPluginTraceManagementOptions
    {
        /// <summary>
        /// 追溯查询结果导出时，导出参数动态参数方法,在导出的时候获取参数值
        /// </summary>
        public GetDynamicTraceParameterFunc GetDynamicTraceParametersAsync { get; set; } = (provide, workSectionId) => Task.FromResult(new List<ExtraProperty>());

        /// <summary>
        /// 追溯查询结果导出时,静态参数转换
        /// </summary>
        public TraceParameterConvertFunc TraceParameterConvert { get; set; } = (key, value) => value;

        /// <summary>
        /// 追溯查询结果导出时，对应追溯数据对追溯参数扩展信息
        /// </summary>
        public List<ExtraProperty> TraceExtraProperties { get; set; } = new List<ExtraProperty>();

        /// <summary>
        /// 获取装饰参数方法
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <param name="workSectionId"></param>
        /// <returns></returns>
        public delegate Task<List<ExtraProperty>> GetDynamicTraceParameterFunc(IServiceProvider serviceProvider, Guid workSectionId);

        /// <summary>
        /// 参数转换方法
        /// </summary>
        /// <param name="paramKey"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        public delegate string? TraceParameterConvertFunc(string paramKey, string paramValue);
    }
}
