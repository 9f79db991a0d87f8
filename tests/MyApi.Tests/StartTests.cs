using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using MyApi.Models;

namespace MyApi.Tests;

[Collection("api")]
public class StartTests
{
    private readonly ApiFactory _factory;

    public StartTests(ApiFactory factory)
    {
        _factory = factory;
    }

    private Task<int[]> CountRows() => _factory.WithContext(async db => new[]
    {
        await db.Secteurs.CountAsync(), await db.Ministeres.CountAsync(), await db.Sections.CountAsync(),
        await db.Directions.CountAsync(), await db.Articles.CountAsync(), await db.Paragraphes.CountAsync(),
        await db.Alineas.CountAsync(), await db.Depenses.CountAsync(), await db.Roles.CountAsync(),
        await db.Users.CountAsync()
    });

    [Fact]
    public async Task Start_SeedsReferenceDataSpendingRolesAndAdmin()
    {
        var counts = await CountRows();

        Assert.Equal(new[] { 11, 33, 262, 5, 9, 50, 250, 10, 4 }, counts.Take(9));
        using var scope = _factory.Services.CreateScope();
        var users = scope.ServiceProvider.GetRequiredService<UserManager<ApplicationUser>>();
        var admin = await users.FindByNameAsync("admin");
        Assert.True(await users.CheckPasswordAsync(admin!, "Admin@123"));
        Assert.Equal(new[] { "Admin" }, await users.GetRolesAsync(admin!));
    }

    [Fact]
    public async Task Start_GivesTheAdminThePasswordOfTheSetting()
    {
        var connection = ApiFactory.Connection.Replace("myapi_tests", "myapi_tests_admin");
        ApiFactory.DropDatabase(connection);

        using var host = _factory.WithWebHostBuilder(b => b
            .UseSetting("ConnectionStrings:DefaultConnection", connection)
            .UseSetting("Admin:Password", "Autre@456"));
        using var scope = host.Services.CreateScope();
        var users = scope.ServiceProvider.GetRequiredService<UserManager<ApplicationUser>>();
        var admin = await users.FindByNameAsync("admin");
        Assert.True(await users.CheckPasswordAsync(admin!, "Autre@456"));
        Assert.False(await users.CheckPasswordAsync(admin!, "Admin@123"));
    }

    [Fact]
    public async Task SecondStart_AddsNoRow()
    {
        var before = await CountRows();

        using (var second = _factory.WithWebHostBuilder(_ => { }))
        {
            second.CreateClient();
        }

        Assert.Equal(before, await CountRows());
    }
}
