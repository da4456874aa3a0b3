/*
 * Tests ticket-type pricing, currency rounding, the bookable and active checks, and
 * ResourceAccessor's read with fallback, all on in-memory objects apart from one temp folder.
 * NewTicketType gives each test a fresh on-sale CHF type whose presale starts tomorrow and whose
 * sale ends in ten days, with VAT added on top of 10.30.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model;
using Prirerix.Common.Model.Interfaces.Extensions;
using Prirerix.Common.StaticResource;

namespace Prirerix.Tests.Model;

public class ModelTests
{
    private static TicketType NewTicketType() => new TicketType
    {
        EventId = 1, IsActive = true, End = DateTime.Now.AddDays(10), PresaleStart = DateTime.Now.AddDays(1),
        Price = 10.30m, VatPercentage = 7.7m, VatTypeId = (int)VatTypeEnum.VatWillBeAddedToBasePrice, Currency = "CHF"
    };

    [Fact]
    public void CalculatePrice_AddsOnTopVatRoundedByCurrency_ThenOverheadWithMinimumFee()
    {
        var ticketType = NewTicketType();
        ticketType.IsOverheadCalculateActive = true;

        // 10.30 + 0.80 VAT (0.7931 to 0.05) = 11.10; overhead 1.61 raised to the minimum 2, plus 8.1% VAT 0.162.
        var price = ticketType.CalculatePrice(10m, 0.5m, 2m, 8.1m, false);

        Assert.Equal(13.262m, price);
        // 13.262 rounded to the nearest 0.05 for CHF gives 13.25.
        Assert.Equal(13.25m, price.RoundByCurrency(ticketType.Currency));
    }

    [Fact]
    public void CalculatePrice_IncludedVatLeavesPrice()
    {
        var ticketType = NewTicketType();
        ticketType.VatTypeId = (int)VatTypeEnum.VatIncludedInBasePrice;

        // With VAT included in the base price, the price comes back as the 10.30 that was set.
        Assert.Equal(10.30m, ticketType.CalculatePrice(10m, 0.5m, 2m, 8.1m, false));
    }

    [Fact]
    public void RoundByCurrency_ChfToFiveRappen_OthersToTwoDecimals()
    {
        // CHF rounds to the nearest 0.05, so 10.026 becomes 10.05; EUR rounds to two places,
        // giving 10.03.
        Assert.Equal(10.05m, 10.026m.RoundByCurrency("CHF"));
        Assert.Equal(10.03m, 10.026m.RoundByCurrency("EUR"));
    }

    [Fact]
    public void IsBookable_PcClientSkipsPresaleWindow()
    {
        var theEvent = new Event { Id = 1, Status = (int)EventStatusEnum.ActiveForSale };
        // The lists passed below hold the parent id 2, not the point of sale's own id 5.
        var pointOfSale = new PointOfSale { Id = 5, ParentId = 2 };

        // Presale starts tomorrow, so a normal order is refused, while a PC-client order ignores
        // that window.
        Assert.False(NewTicketType().IsBookable(theEvent, pointOfSale, new List<int> { 2 }));
        Assert.True(NewTicketType().IsBookable(theEvent, pointOfSale, new List<int> { 2 }, isOrderFromPcClient: true));
    }

    [Fact]
    public void IsActive_NeedsEventForSaleAndListedPointOfSale()
    {
        var theEvent = new Event { Id = 1, Status = (int)EventStatusEnum.ActiveForSale };
        var pointOfSale = new PointOfSale { Id = 5, ParentId = 2 };

        // A null list admits the point of sale, and a list without 5 or its parent 2 does not; a
        // status not for sale fails either way.
        Assert.True(NewTicketType().IsActive(theEvent, pointOfSale, null));
        Assert.False(NewTicketType().IsActive(theEvent, pointOfSale, new List<int> { 9 }));
        theEvent.Status = (int)EventStatusEnum.NotActiveForSale;
        Assert.False(NewTicketType().IsActive(theEvent, pointOfSale, null));
    }

    [Fact]
    public async Task ResourceAccessor_WritesImageAndFallsBackToIt()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var fallback = Path.Combine(dir, "fallback.png");
        ResourceAccessor.WriteImageAsync(new byte[] { 1, 2, 3 }, fallback, "png");

        // The missing path falls back to the second argument, whose path and bytes are returned.
        var info = await ResourceAccessor.GetResourceAsync(Path.Combine(dir, "missing.png"), fallback);
        Assert.Equal(fallback, info.Path);
        Assert.Equal(new byte[] { 1, 2, 3 }, info.Content);

        // Passing the file's last write time gives no content for an unchanged file; with a
        // missing file and a blank fallback the whole result is null.
        var unchanged = await ResourceAccessor.GetResourceAsync(fallback, "", info.LastWriteTime);
        Assert.Null(unchanged.Content);
        Assert.Null(await ResourceAccessor.GetResourceAsync(Path.Combine(dir, "missing.png"), " "));
        Directory.Delete(dir, true);
    }
}
