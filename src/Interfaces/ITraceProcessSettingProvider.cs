/*
 * Process-setting lookups and a switch for missed-process handling, each with a default body so an
 * implementer overrides only what it needs. Without overrides the lookups return an empty list,
 * null or an empty dictionary.
 */
using TALDAREN.Plugin.TraceManagement.Abstractions.Models.TraceProcessSettings;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Interfaces
{
    public interface ITraceProcessSettingProvider
    {
        /// <summary>
        /// 查询
        /// </summary>
        public Task<List<TraceProcessSettingModel>> GetListAsyncs()
        {
            return Task.FromResult(new List<TraceProcessSettingModel>());
        }

        /// <summary>
        /// 查询
        /// </summary>
        public Task<TraceProcessSettingModel> GetAsync(Guid productId, Guid workSectionId)
        {
            return Task.FromResult<TraceProcessSettingModel>(null);
        }

        /// <summary>
        /// 获取产品信息分发配置
        /// </summary>
        public Task<Dictionary<string, object>> GetProductInfoDistributionAsync(Guid productId, Guid workSectionId, Guid workStationId, string serialNumber)
        {
            return Task.FromResult(new Dictionary<string, object>());
        }
    }

    /// <summary>
    /// The default body answers true for every work section. An implementation that does not
    /// override it therefore has missed processes handled automatically.
    /// </summary>
    public interface ITraceProcessSettingSwitch
    {
        /// <summary>
        /// 是否自动处理没做过站，过站的工序
        /// </summary>
        Task<bool> HandleMissProcessAsync(Guid workSectionId)
        {
            return Task.FromResult(true);
        }
    }
}
