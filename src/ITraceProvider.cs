using TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;

namespace TALDAREN.Plugin.TraceManagement.Abstractions
{
    /// <summary>
    /// Every member has a default body, so an implementer overrides only what it supports; the
    /// defaults return empty lists, zero, false or null.
    /// </summary>
    public interface ITraceProvider
    {
        /// <summary>
        /// 根据请求查询列表。
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        Task<List<TraceModel>> GetTracesAsync(GetTracesRequest request, CancellationToken cancellationToken = default)
        {
            // Default query returns an empty list, never null.
            return Task.FromResult(new List<TraceModel>());
        }

        /// <summary>
        /// 根据请求查询列表总行数。
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        Task<int> GetCountsAsync(GetTracesCountRequest request, CancellationToken cancellationToken = default)
        {
            // Default count is zero, matching the empty default list.
            return Task.FromResult(0);
        }

        /// <summary>
        /// 创建追溯
        /// </summary>
        /// <param name="trace"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<TraceModel> CreateTraceAsync(TraceModel trace, CancellationToken cancellationToken = default)
        {
            // The overload without a queue flag forwards with queue = false, so an implementer
            // overriding only the three-argument version covers both calls.
            return CreateTraceAsync(trace, false, cancellationToken);
        }

        /// <summary>
        /// 创建追溯
        /// </summary>
        /// <param name="trace"></param>
        /// <param name="queue">异步队列保存</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<TraceModel> CreateTraceAsync(TraceModel trace, bool queue, CancellationToken cancellationToken = default)
        {
            // Default create returns null rather than the input trace; callers must handle a null
            // result.
            return Task.FromResult<TraceModel>(null);
        }

        /// <summary>
        /// 追溯报废
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="reason"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<bool> ScrapAsync(string serialNumber, string reason, CancellationToken cancellationToken = default)
        {
            // Default scrap reports failure by returning false.
            return Task.FromResult(false);
        }

        /// <summary>
        /// 更新追溯历史数据
        /// </summary>
        /// <param name="trace"></param>
        /// <param name="updateObjects"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task UpdateTraceAsync(TraceModel trace, Dictionary<string, object> updateObjects, CancellationToken cancellationToken = default)
        {
            // Default update does nothing and completes at once.
            return Task.CompletedTask;
        }

        /// <summary>
        /// 获取产量
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<int> GetProduction(DateTime from, DateTime to, CancellationToken cancellationToken = default)
        {
            // Default production count over the from-to range is zero.
            return Task.FromResult(0);
        }

        /// <summary>
        /// 映射追溯
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="recursionUpdateCode"></param>
        /// <param name="sectionIds"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<List<TraceModel>> GetTracesAsync(string barCode, bool recursionUpdateCode = true, List<Guid> sectionIds = null, CancellationToken cancellationToken = default)
        {
            // Forwards with processdata = false; overriding the five-argument overload is enough
            // to serve both barcode lookups.
            return GetTracesAsync(barCode, recursionUpdateCode, sectionIds, false, cancellationToken);
        }
        /// <summary>
        /// 映射追溯
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="recursionUpdateCode"></param>
        /// <param name="sectionIds"></param>
        /// <param name="processdata"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<List<TraceModel>> GetTracesAsync(string barCode, bool recursionUpdateCode = true, List<Guid> sectionIds = null, bool processdata = false, CancellationToken cancellationToken = default)
        {
            // Default barcode lookup returns an empty list, never null.
            return Task.FromResult(new List<TraceModel>());
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<MemoryStream> ExportAsync(ExportTracesRequest input)
        {
            // Default export is an empty stream at position zero; the caller owns and disposes it.
            return Task.FromResult(new MemoryStream());
        }
    }
}
