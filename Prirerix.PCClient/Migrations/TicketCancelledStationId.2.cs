using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class TicketCancelledStationId : Migration
    {
    }
}
