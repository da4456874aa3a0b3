using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

namespace Prirerix.PCClient.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(PcClientDbContext))]
    [Migration("20260625092500_RemovePromotionCodeKey")]
    public partial class RemovePromotionCodeKey : Migration
    {
    }
}
