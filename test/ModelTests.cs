/*
 * Pins the rules of GetTracesRequest: when an accurate query counts as valid, when it is a cascade
 * search, how ExtendDateTimeRange widens From and To, and that Clone copies shallowly. It also
 * checks that unbinding a trace material records its ids and quantity, and it fixes the feature
 * name strings.
 */
using TALDAREN.Plugin.MesSuite.Abstractions.Enums;
using TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;
using Xunit;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Tests;

public class ModelTests
{
    [Fact]
    public void Accurate_query_needs_a_code_in_accurate_mode()
    {
        Assert.True(new GetTracesRequest { MaterialCode = "M1" }.IsAccurateQueryValid);
        Assert.True(new GetTracesRequest { SerialNumber = "SN001" }.IsAccurateQueryValid);
        Assert.True(new GetTracesRequest { UpdateCode = "U1" }.IsAccurateQueryValid);
        // Codes that are empty or whitespace count as absent, so a request with only blank codes
        // is invalid.
        Assert.False(new GetTracesRequest { MaterialCode = " ", SerialNumber = "\t", UpdateCode = "" }.IsAccurateQueryValid);
        // Fuzzy mode makes a request invalid even when it has a code. Since the requests above
        // leave SearchMode unset and are valid, the default value must be Accurate.
        Assert.False(new GetTracesRequest { SerialNumber = "SN001", SearchMode = SearchMode.Fuzzy }.IsAccurateQueryValid);
    }

    [Fact]
    public void Cascade_search_needs_a_serial_or_update_code_and_no_customization()
    {
        Assert.True(new GetTracesRequest { SerialNumber = "SN001" }.IsCascadeSearch);
        Assert.True(new GetTracesRequest { UpdateCode = "U1" }.IsCascadeSearch);
        // A material code alone does not start a cascade, and IsCustomized turns it off even when
        // a serial number is present.
        Assert.False(new GetTracesRequest { MaterialCode = "M1" }.IsCascadeSearch);
        Assert.False(new GetTracesRequest { SerialNumber = "SN001", IsCustomized = true }.IsCascadeSearch);
        Assert.False(new GetTracesRequest { SerialNumber = "SN001", SearchMode = SearchMode.Fuzzy }.IsCascadeSearch);
    }

    [Fact]
    public void Date_range_extends_a_month_each_side_but_keeps_unset_bounds()
    {
        // From moves back one month and is clamped to the month's end: 2024-03-31 becomes
        // 2024-02-29. To moves forward one month and keeps its day: 2024-04-30 becomes 2024-05-30.
        var request = new GetTracesRequest { From = new DateTime(2024, 3, 31), To = new DateTime(2024, 4, 30) };
        request.ExtendDateTimeRange();
        Assert.Equal((new DateTime(2024, 2, 29), new DateTime(2024, 5, 30)), (request.From, request.To));

        // Shifting MinValue back or MaxValue forward with AddMonths would throw
        // ArgumentOutOfRangeException, so these unset bounds must be skipped, not shifted.
        var unset = new GetTracesRequest { From = DateTime.MinValue, To = DateTime.MaxValue };
        unset.ExtendDateTimeRange();
        Assert.Equal((DateTime.MinValue, DateTime.MaxValue), (unset.From, unset.To));
    }

    [Fact]
    public void Clone_is_a_shallow_copy()
    {
        // Changing a scalar on the clone leaves the original untouched. WorkSectionIds and
        // SelectColumns stay shared references, so changing their contents through the clone also
        // changes the original.
        var request = new GetTracesRequest { SerialNumber = "SN001", WorkSectionIds = new List<Guid>(), SelectColumns = new[] { "SerialNumber" } };
        var clone = request.Clone();
        clone.SerialNumber = "SN002";

        Assert.NotSame(request, clone);
        Assert.Equal("SN001", request.SerialNumber);
        Assert.Same(request.WorkSectionIds, clone.WorkSectionIds);
        Assert.Same(request.SelectColumns, clone.SelectColumns);
    }

    [Fact]
    public void Unbind_marks_the_material_and_records_its_ids_and_quantity()
    {
        var material = new TraceMaterialModel("Bolt", "B001", "B001-OLD");
        Guid materialId = Guid.NewGuid(), detailId = Guid.NewGuid();
        // Unbind sets WillUnbind and fills the nullable MaterialId, MaterialDetailId and Quantity,
        // which is why .Value is read below.
        material.Unbind(materialId, detailId, 2.5);

        Assert.True(material.WillUnbind);
        Assert.Equal((materialId, detailId, 2.5), (material.MaterialId.Value, material.MaterialDetailId.Value, material.Quantity.Value));
    }

    [Fact]
    public void Feature_names()
    {
        // The stored strings are checked, not the member names, so ProductFieldsEnable maps to
        // "ProductFieldEnable" as written.
        Assert.Equal("LMES.TraceManagement.Enable", TALDARENPluginTraceManagementFeatures.Enable);
        Assert.Equal("LMES.TraceManagement.ProductFieldEnable", TALDARENPluginTraceManagementFeatures.ProductFieldsEnable);
        Assert.Equal("LMES.TraceManagement.WorkSectionSourceEnable", TALDARENPluginTraceManagementFeatures.WorkSectionSourceEnable);
    }
}
