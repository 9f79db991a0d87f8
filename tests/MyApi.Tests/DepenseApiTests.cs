using System.Net;
using System.Net.Http.Json;
using MyApi.Dtos;
using MyApi.Enums;

namespace MyApi.Tests;

[Collection("api")]
public class DepenseApiTests
{
    private const string Base = "/api/depense/";
    private readonly ApiFactory _factory;

    public DepenseApiTests(ApiFactory factory)
    {
        _factory = factory;
    }

    private async Task<T> Get<T>(string path) => (await (await _factory.Commis()).GetFromJsonAsync<T>(Base + path))!;

    private async Task<HttpStatusCode> Status(string path) => (await (await _factory.Commis()).GetAsync(Base + path)).StatusCode;

    [Fact]
    public async Task MinistereParAlinea_TotalsEachAlinea()
    {
        var result = await Get<List<DepenseMinistereParAlineaDto>>("ministere/alinea/2024-2025/1311");

        var alineas = Assert.Single(result).Articles;
        Assert.Equal(new[] { "112", "410" }, alineas.Select(a => a.AlineaId).OrderBy(a => a));
        Assert.Equal(950000m, alineas.Single(a => a.AlineaId == "112").TotalMontantAlloue);
    }

    [Fact]
    public async Task MinistereParSection_NestsArticlesInSections()
    {
        var result = await Get<List<DepenseMinistereParSectionDto>>("ministere/section/2023-2024/1112");

        var sections = Assert.Single(result).Sections;
        Assert.Equal(new[] { "1112111", "1112112" }, sections.Select(s => s.SectionId));
        Assert.Equal(200000m, sections[1].TotalMontantAlloue);
        Assert.Equal(new[] { "2", "3" }, sections[1].Articles.Select(a => a.ArticleId));
    }

    [Fact]
    public async Task PerspectiveAnnee_GivesTheMinistryYearByYear()
    {
        var result = await Get<PerspectiveBudgetAnneeDto>("perspective/annee/1112");

        Assert.Equal(new[] { 700000m, 770000m }, result.EvolutionAnnuelle.Select(e => e.TotalMontantAlloue));
    }

    [Fact]
    public async Task PerspectivePeriode_GivesTheMonthAcrossYears()
    {
        var result = await Get<PerspectiveBudgetPeriodeAllocationDto>("perspective/periode/1311/6");

        Assert.Equal(new[] { "2023-2024", "2024-2025" }, result.EvolutionMensuelle.Select(e => e.AnneeFiscale));
        Assert.All(result.EvolutionMensuelle, e => Assert.Equal(PeriodeFiscale.Mars, e.Mois));
        Assert.Equal(350000m, result.EvolutionMensuelle[1].MontantAlloue);
    }

    [Fact]
    public async Task PerspectiveSection_GivesTheSectionYearByYear()
    {
        var result = await Get<PerspectiveBudgetSectionDto>("perspective/section/1112112");

        Assert.Equal("DIRECTION GENERALE DES SERVICES INTERNES", result.SectionDesignation);
        Assert.Equal(new[] { 160000m, 160000m }, result.EvolutionAnnuelle.Select(e => e.TotalMontantDepense));
    }

    [Fact]
    public async Task WithoutTokenOrRole_IsRefused()
    {
        var anonymous = await _factory.CreateClient().GetAsync(Base + "perspective/annee/1112");
        var admin = await (await _factory.ClientAs("admin", "Admin@123")).GetAsync(Base + "perspective/annee/1112");

        Assert.Equal(HttpStatusCode.Unauthorized, anonymous.StatusCode);
        Assert.Null(anonymous.Headers.Location);
        Assert.Equal(HttpStatusCode.Forbidden, admin.StatusCode);
    }

    [Fact]
    public async Task BadInputs_AreBadRequests()
    {
        Assert.Equal(HttpStatusCode.BadRequest, await Status("perspective/periode/1112/0"));
        Assert.Equal(HttpStatusCode.BadRequest, await Status("perspective/periode/1112/13"));
        Assert.Equal(HttpStatusCode.BadRequest, await Status("perspective/section/111211"));
    }

    [Fact]
    public async Task MinistryOrSectionWithoutRows_IsNotFound()
    {
        Assert.Equal(HttpStatusCode.NotFound, await Status("ministere/alinea/2023-2024/1217"));
        Assert.Equal(HttpStatusCode.NotFound, await Status("ministere/section/2023-2024/1217"));
        Assert.Equal(HttpStatusCode.NotFound, await Status("perspective/section/1217111"));
    }
}
