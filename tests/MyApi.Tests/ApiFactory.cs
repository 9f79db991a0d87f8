using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using MyApi.Data;

namespace MyApi.Tests;

/// <summary>
/// One host for all tests, on a database of its own that is dropped here and created afresh by the
/// program's start.
/// </summary>
public class ApiFactory : WebApplicationFactory<Program>
{
    public const string Connection = "Host=127.0.0.1;Port=5433;Database=myapi_tests;Username=postgres";

    public ApiFactory()
    {
        var options = new DbContextOptionsBuilder<AppDbContext>().UseNpgsql(Connection).Options;
        using var context = new AppDbContext(options);
        context.Database.EnsureDeleted();
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:DefaultConnection", Connection);
    }

    /// <summary>
    /// Runs work against the database through the host's own AppDbContext.
    /// </summary>
    public async Task<T> WithContext<T>(Func<AppDbContext, Task<T>> work)
    {
        using var scope = Services.CreateScope();
        return await work(scope.ServiceProvider.GetRequiredService<AppDbContext>());
    }
}

[CollectionDefinition("api")]
public class ApiCollection : ICollectionFixture<ApiFactory>
{
}
