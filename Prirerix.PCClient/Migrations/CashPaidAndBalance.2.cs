using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class CashPaidAndBalance : Migration
    {
    }
}
