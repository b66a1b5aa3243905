/*
 * Per-product-model configuration lookups whose default bodies return an empty list or null. An
 * implementation without overrides yields no configuration at all.
 */
using TALDAREN.Plugin.TraceManagement.Abstractions.Models.TraceProductModelConfigs;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Interfaces
{
    /// <summary>  
    /// 产品型号维度二级分类方法接口  
    /// </summary>  
    public interface ITraceProductModelConfigProvider
    {
        /// <summary>
        /// 产品型号维度配置列表
        /// </summary>
        /// <returns></returns>
        public Task<List<TraceProductModelConfigModel>> GetListAsyncs()
        {
            return Task.FromResult(new List<TraceProductModelConfigModel>());
        }

        /// <summary>
        /// 根据产品型号和工序Id获取产品型号维度配置
        /// </summary>
        /// <returns></returns>
        public Task<ParamItemModel> GetAsyncs(string productModel, Guid workSectionId, string paramId)
        {
            // The default returns null rather than an empty ParamItemModel, so callers must check
            // for null.
            return Task.FromResult<ParamItemModel>(null);
        }
    }
}
