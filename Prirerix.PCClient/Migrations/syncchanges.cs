using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20240916133612_syncchanges")]
    public partial class syncchanges : Migration
    {
    }
}
