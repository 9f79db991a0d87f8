using System.Net;
using System.Net.Http.Json;
using MyApi.Dtos;

namespace MyApi.Tests;

[Collection("api")]
public class AuthTests
{
    private readonly ApiFactory _factory;

    public AuthTests(ApiFactory factory)
    {
        _factory = factory;
    }

    [Fact]
    public async Task Login_GivesATokenThatAuthenticates()
    {
        var admin = await _factory.ClientAs("admin", "Admin@123");

        var me = await admin.GetFromJsonAsync<UserInfoDto>("/api/auth/me");

        Assert.Equal("Admin", me!.Nom);
    }

    [Fact]
    public async Task Register_CreatesAUserInTheRoleWhoCanLogIn()
    {
        var admin = await _factory.ClientAs("admin", "Admin@123");

        var response = await admin.PostAsJsonAsync("/api/auth/register", ApiFactory.Agent("agent", "Fonctionnaire"));

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await _factory.Login("agent", "Agent@123")).StatusCode);
    }

    [Fact]
    public async Task Me_GivesTheSignedInUserWithRoles()
    {
        var commis = await _factory.Commis();

        var me = await commis.GetFromJsonAsync<UserInfoDto>("/api/auth/me");

        Assert.Equal(new[] { "GrandCommis" }, me!.Roles);
        Assert.Equal("commis@system.local", me.Email);
        Assert.Equal("1112", me.MinistereId);
        Assert.Equal("34567890", me.PhoneNumber);
    }

    [Fact]
    public async Task WrongPasswordOrUnknownUser_IsUnauthorized()
    {
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.Login("admin", "Wrong@123")).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.Login("nobody", "Admin@123")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await _factory.Login("admin", null!)).StatusCode);
    }

    [Fact]
    public async Task Register_RefusesBadModelsUnknownRolesAndTakenNames()
    {
        var admin = await _factory.ClientAs("admin", "Admin@123");
        var invalid = new Dictionary<string, object?>
        {
            ["username"] = "x", ["email"] = "not-an-email", ["prenom"] = "Jean", ["nom"] = "Pierre", ["sexe"] = "H",
            ["nif"] = "1-2", ["ninu"] = "12", ["phoneNumber"] = "1", ["role"] = "GrandCommis", ["password"] = "Agent@123"
        };

        Assert.Equal(HttpStatusCode.BadRequest, (await admin.PostAsJsonAsync("/api/auth/register", invalid)).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await admin.PostAsJsonAsync("/api/auth/register", ApiFactory.Agent("chef", "Chef"))).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.Login("chef", "Agent@123")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await admin.PostAsJsonAsync("/api/auth/register", ApiFactory.Agent("admin", "Admin"))).StatusCode);
    }

    [Fact]
    public async Task Register_IsForAdminsOnly()
    {
        var commis = await _factory.Commis();

        var response = await commis.PostAsJsonAsync("/api/auth/register", ApiFactory.Agent("intrus", "Admin"));

        Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
    }
}
