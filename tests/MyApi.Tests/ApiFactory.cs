using System.Net.Http.Headers;
using System.Net.Http.Json;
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
        DropDatabase(Connection);
    }

    public static void DropDatabase(string connection)
    {
        var options = new DbContextOptionsBuilder<AppDbContext>().UseNpgsql(connection).Options;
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

    public async Task<HttpResponseMessage> Login(string username, string password) =>
        await CreateClient().PostAsJsonAsync("/api/auth/login", new { username, password });

    /// <summary>
    /// A client that sends the bearer token of the given user.
    /// </summary>
    public async Task<HttpClient> ClientAs(string username, string password)
    {
        var body = await (await Login(username, password)).Content.ReadFromJsonAsync<Dictionary<string, string>>();
        var client = CreateClient();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", body!["token"]);
        return client;
    }

    public static object Agent(string username, string role) => new
    {
        username, email = username + "@system.local", prenom = "Jean", nom = "Pierre", sexe = "M",
        nif = "001-234-567-8", ninu = "1234567890", phoneNumber = "34567890", role,
        ministerId = "1112", password = "Agent@123"
    };

    private Task<HttpClient>? _commis;

    /// <summary>
    /// A GrandCommis registered once by the admin, as a client carrying that user's token.
    /// </summary>
    public Task<HttpClient> Commis() => _commis ??= RegisterCommis();

    private async Task<HttpClient> RegisterCommis()
    {
        var admin = await ClientAs("admin", "Admin@123");
        (await admin.PostAsJsonAsync("/api/auth/register", Agent("commis", "GrandCommis"))).EnsureSuccessStatusCode();
        return await ClientAs("commis", "Agent@123");
    }
}

[CollectionDefinition("api")]
public class ApiCollection : ICollectionFixture<ApiFactory>
{
}
