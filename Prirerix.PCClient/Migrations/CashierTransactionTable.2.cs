using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations;

/// <inheritdoc />
[DbContext(typeof(PcClientDbContext))]
[Migration("20241016142637_CashierTransactionTable")]
public partial class CashierTransactionTable : Migration
{
}
