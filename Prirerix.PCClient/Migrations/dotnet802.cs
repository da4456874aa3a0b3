using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20240508082025_dotnet8.0.2")]

    /// <inheritdoc />
    public partial class dotnet802 : Migration
    {
    }
}
