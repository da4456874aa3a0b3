using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20240925100735_CashPaidAndBalance")]
    public partial class CashPaidAndBalance : Migration
    {
    }
}
