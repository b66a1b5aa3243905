/*
 * Defines how a cascade trace query turns a GetTracesRequest and a TraceCascadeQueryContext into
 * TraceSummaryModel groups. ProcessFilterAsync then receives such a list and narrows it. The
 * context carries the first work section and the other sections to search, the columns to select,
 * extra summary-table properties and the extend data sources. Each data-source record says which
 * work section takes its product code from which source section, and the material subclass can
 * also name a material parameter.
 */
using TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;
using Volo.Abp.Data;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Interfaces
{
    public interface ITraceCascadeQueryProvider
    {
        /// <summary>
        /// 查询追溯级联查询提供者
        /// </summary>
        /// <param name="input"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public Task<List<TraceSummaryModel>> ProcessCascadeQueryAsync(GetTracesRequest input, TraceCascadeQueryContext context);

        public Task<List<TraceSummaryModel>> ProcessFilterAsync(GetTracesRequest input, TraceCascadeQueryContext context, List<TraceSummaryModel> summarys);

        /// <summary>
        /// Default columns shown for each group. Every call returns a new array, so a caller may
        /// change it without affecting later calls.
        /// </summary>
        public string[] ColumnsShowEachGroup()
        {
            return new[] { "SerialNumber", "WorkStationName", "FinishTime" };
        }
    }

    public class TraceCascadeQueryContext
    {
        public Guid? FirstWorkSectionId { get; set; }
        public List<Guid> OtherWorkSectionIds { get; set; }
        public string[] SelectColumns { get; set; }
        public ExtraPropertyDictionary SummaryTableExtraProperties { get; set; }
        public List<TraceSummaryExtendQueryDataSource> ExtendDataSource { get; set; }
    }

    public class TraceSummaryExtendQueryDataSource
    {
        public override string ToString()
        {
            return $"{WorkSectionName}的产品码来源于{SourceWorkSectionName}";
        }

        public Guid WorkSectionId { get; set; }

        public string WorkSectionName { get; set; }

        public Guid SourceWorkSectionId { get; set; }

        public string SourceWorkSectionName { get; set; }

        /// <summary>
        /// MemberwiseClone keeps the runtime type, so a material subclass keeps its
        /// SourceWorkSectionMaterialParamId and source section in the copy. Only the target section
        /// id and name are replaced.
        /// </summary>
        public TraceSummaryExtendQueryDataSource Copy(Guid workSectionId, string workSectionName)
        {
            var result = this.MemberwiseClone() as TraceSummaryExtendQueryDataSource;
            result.WorkSectionId = workSectionId;
            result.WorkSectionName = workSectionName;
            return result;
        }

        /// <summary>
        /// Adds the two Guid hashes. Swapping the work section and the source section gives the
        /// same hash, and the sum wraps around on overflow in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return WorkSectionId.GetHashCode() + SourceWorkSectionId.GetHashCode();
        }
    }

    public class TraceSummaryExtendQueryDataSourceFromMaterial : TraceSummaryExtendQueryDataSource
    {
        public string SourceWorkSectionMaterialParamId { get; set; }

        public override string ToString()
        {
            return $"{WorkSectionName}的产品码来源于{SourceWorkSectionName}-{SourceWorkSectionMaterialParamId}";
        }

        /// <summary>
        /// A null material parameter id adds 0, so such a record hashes the same as a base record
        /// with the same two sections.
        /// </summary>
        public override int GetHashCode()
        {
            return WorkSectionId.GetHashCode() + SourceWorkSectionId.GetHashCode() + (SourceWorkSectionMaterialParamId?.GetHashCode() ?? 0);
        }
    }


}
