using Microsoft.EntityFrameworkCore.Migrations;

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class PaidMoney : Migration
    {
    }
}
