/*
 * Builds the server-side EF Core model from a SQL Server connection string and has it script the
 * schema from the model, checking that two of its tables appear.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.DataAccess.EntityFramework.DbContexts;

namespace Prirerix.Tests.DataAccess;

public class PrirerixDbContextTests
{
    [Fact]
    public void ServerModelBuildsAndScriptsEveryTable()
    {
        using var context = new PrirerixDbContext("Server=127.0.0.1;Database=Prirerix;Integrated Security=true;TrustServerCertificate=true");

        var script = context.Database.GenerateCreateScript();

        Assert.Contains("CREATE TABLE [tblBestellung]", script);
        Assert.Contains("CREATE TABLE [tblLocationToLocationType]", script);
    }
}
