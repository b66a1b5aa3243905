/*
 * Checks the default behaviour of the provider interfaces. DefaultTraceProvider answers every call
 * with empty, zero, null or false results and an empty stream. The shorter ITraceProvider
 * overloads forward to the full ones with their flag set to false. The setting and config defaults
 * return nothing. A product model config keeps its nested work sections through System.Text.Json,
 * and cascade query data sources copy, format and hash in a fixed way.
 */
using TALDAREN.Plugin.TraceManagement.Abstractions.Implements;
using TALDAREN.Plugin.TraceManagement.Abstractions.Interfaces;
using TALDAREN.Plugin.TraceManagement.Abstractions.Models.TraceProductModelConfigs;
using TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;
using Xunit;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Tests;

public class ProviderTests
{
    /// <summary>
    /// Only the two full-signature methods are implemented, and the shorter overloads come from the
    /// interface. The nullable fields stay null until a method runs, so a value of false shows what
    /// a forwarded call passed.
    /// </summary>
    private class HostTraceProvider : ITraceProvider
    {
        public bool? Queue;
        public bool? ProcessData;

        public Task<TraceModel> CreateTraceAsync(TraceModel trace, bool queue, CancellationToken cancellationToken = default)
        {
            Queue = queue;
            return Task.FromResult(trace);
        }

        public Task<List<TraceModel>> GetTracesAsync(string barCode, bool recursionUpdateCode = true, List<Guid> sectionIds = null, bool processdata = false, CancellationToken cancellationToken = default)
        {
            ProcessData = processdata;
            return Task.FromResult(new List<TraceModel> { new() { SerialNumber = barCode } });
        }
    }

    /// <summary>
    /// Only the two required members are implemented; ColumnsShowEachGroup keeps its interface
    /// default.
    /// </summary>
    private class HostCascadeQueryProvider : ITraceCascadeQueryProvider
    {
        public Task<List<TraceSummaryModel>> ProcessCascadeQueryAsync(GetTracesRequest input, TraceCascadeQueryContext context)
            => Task.FromResult(new List<TraceSummaryModel>());

        public Task<List<TraceSummaryModel>> ProcessFilterAsync(GetTracesRequest input, TraceCascadeQueryContext context, List<TraceSummaryModel> summarys)
            => Task.FromResult(summarys);
    }

    [Fact]
    public async Task Default_trace_provider_does_nothing()
    {
        ITraceProvider provider = new DefaultTraceProvider();
        var trace = new TraceModel();

        Assert.Empty(await provider.GetTracesAsync(new GetTracesRequest()));
        Assert.Equal(0, await provider.GetCountsAsync(new GetTracesCountRequest()));
        // The default returns null rather than echoing the input, both with and without queueing.
        Assert.Null(await provider.CreateTraceAsync(trace));
        Assert.Null(await provider.CreateTraceAsync(trace, true));
        Assert.False(await provider.ScrapAsync("SN001", "broken"));
        // The call is not awaited. The check shows the default update finishes synchronously
        // without a fault.
        Assert.True(provider.UpdateTraceAsync(trace, new Dictionary<string, object>()).IsCompletedSuccessfully);
        Assert.Equal(0, await provider.GetProduction(DateTime.Today, DateTime.Now));
        Assert.Empty(await provider.GetTracesAsync("SN001", true, null, CancellationToken.None));
        Assert.Empty(await provider.GetTracesAsync("SN001", true, null, true, CancellationToken.None));
        // The export stream is empty and at position 0, and the using declaration disposes it.
        using var stream = await provider.ExportAsync(new ExportTracesRequest());
        Assert.Equal(0, stream.Length);
        Assert.Equal(0, stream.Position);
    }

    [Fact]
    public async Task Short_overloads_forward_to_the_host_overrides()
    {
        var host = new HostTraceProvider();
        ITraceProvider provider = host;
        var trace = new TraceModel();

        // The overload without a queue flag passes the same trace through. It forwards queue as
        // false; had it not forwarded, Queue would still be null.
        Assert.Same(trace, await provider.CreateTraceAsync(trace));
        Assert.False(host.Queue);
        // The four-argument overload forwards processdata as false, as ProcessData shows below.
        var traces = await provider.GetTracesAsync("SN001", true, new List<Guid>(), CancellationToken.None);
        Assert.Equal("SN001", Assert.Single(traces).SerialNumber);
        Assert.False(host.ProcessData);
    }

    [Fact]
    public async Task Setting_and_config_providers_default_to_nothing()
    {
        ITraceProcessSettingProvider settings = new DefaultTraceProcessSettingProvider();
        ITraceProductModelConfigProvider configs = new DefaultTraceProductModelConfigProvider();

        // The list methods return empty collections, not null, while the single-item lookups
        // return null.
        Assert.Empty(await settings.GetListAsyncs());
        Assert.Null(await settings.GetAsync(Guid.NewGuid(), Guid.NewGuid()));
        Assert.Empty(await settings.GetProductInfoDistributionAsync(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), "SN001"));
        Assert.Empty(await configs.GetListAsyncs());
        Assert.Null(await configs.GetAsyncs("M1", Guid.NewGuid(), "P1"));
    }

    [Fact]
    public void Product_model_config_keeps_its_work_sections_when_read()
    {
        // The empty WorkSection2Params array must come back as an empty list, not null. Both !
        // operators only silence nullability warnings; the Assert calls still check the values.
        var config = System.Text.Json.JsonSerializer.Deserialize<TraceProductModelConfigModel>(
            """{"ProductModel":"M1","ProductModel2WorkSections":[{"WorkSection2Params":[]}]}""");

        Assert.Empty(Assert.Single(config!.ProductModel2WorkSections!).WorkSection2Params!);
    }

    [Fact]
    public void Cascade_query_sources_copy_describe_and_hash()
    {
        Guid target = Guid.NewGuid(), source = Guid.NewGuid(), other = Guid.NewGuid();
        var plain = new TraceSummaryExtendQueryDataSource
        {
            WorkSectionId = target, WorkSectionName = "B", SourceWorkSectionId = source, SourceWorkSectionName = "S"
        };
        // Copy replaces the target work section, keeps the source fields, and leaves the original
        // unchanged.
        var copy = plain.Copy(other, "C");
        Assert.Equal((other, "C", source, "S"), (copy.WorkSectionId, copy.WorkSectionName, copy.SourceWorkSectionId, copy.SourceWorkSectionName));
        Assert.Equal((target, "B"), (plain.WorkSectionId, plain.WorkSectionName));
        // The text is the target name, then the fixed phrase "的产品码来源于", then the source name.
        Assert.Equal("B的产品码来源于S", plain.ToString());

        var material = new TraceSummaryExtendQueryDataSourceFromMaterial
        {
            WorkSectionId = target, WorkSectionName = "B", SourceWorkSectionId = source, SourceWorkSectionName = "S"
        };
        // With the same four fields set and no material parameter id yet, both types give the same
        // hash, so the hash does not depend on the runtime type.
        Assert.Equal(plain.GetHashCode(), material.GetHashCode());
        material.SourceWorkSectionMaterialParamId = "P1";
        // The material variant appends "-" and its parameter id to the base text.
        Assert.Equal("B的产品码来源于S-P1", material.ToString());
        // Copy on the material variant returns that same type and keeps
        // SourceWorkSectionMaterialParamId.
        var materialCopy = Assert.IsType<TraceSummaryExtendQueryDataSourceFromMaterial>(material.Copy(other, "C"));
        Assert.Equal((other, source, "P1"), (materialCopy.WorkSectionId, materialCopy.SourceWorkSectionId, materialCopy.SourceWorkSectionMaterialParamId));

        ITraceCascadeQueryProvider provider = new HostCascadeQueryProvider();
        // The interface default lists these three columns in this order.
        Assert.Equal(new[] { "SerialNumber", "WorkStationName", "FinishTime" }, provider.ColumnsShowEachGroup());
    }
}
