using System.Net;
using System.Net.Http.Json;
using MyApi.Dtos;
using MyApi.Helpers;
using MyApi.Models;

namespace MyApi.Tests;

[Collection("api")]
public class PublicApiTests
{
    private const string Base = "/api/public/";
    private readonly ApiFactory _factory;
    private readonly HttpClient _client;

    public PublicApiTests(ApiFactory factory)
    {
        _factory = factory;
        _client = factory.CreateClient();
    }

    private async Task<T> Get<T>(string path) => (await _client.GetFromJsonAsync<T>(Base + path))!;

    [Fact]
    public async Task DepensesParMinistere_TotalsTheMinistryByArticle()
    {
        var result = await Get<List<DepenseMinistereParArticleDto>>("depenses/ministere2023-2024/1112");

        var ministere = Assert.Single(result);
        Assert.Equal("MINISTERE DE L'ECONOMIE ET DES FINANCES", ministere.MinistereDesignation);
        Assert.Equal(new[] { "1", "2", "3" }, ministere.Articles.Select(a => a.ArticleId).OrderBy(a => a));
        Assert.Equal(500000m, ministere.Articles.Single(a => a.ArticleId == "1").TotalMontantAlloue);
    }

    [Fact]
    public async Task NombreMinisteres_CountsTheMinistriesThatSpent()
    {
        var result = await Get<TotalMinistereParAnneeFiscaleDto>("nombres/ministere2023-2024");

        Assert.Equal(2, result.TotalMinistere);
    }

    [Fact]
    public async Task DepenseTotale_SumsTheYear()
    {
        var result = await Get<DepenseGlobalAnneeFiscaleDto>("depenses/total/2023-2024");

        Assert.Equal(1900000m, result.MontantAlloue);
        Assert.Equal(1560000m, result.MontantDepense);
    }

    [Fact]
    public async Task AnneesFiscales_AreLabelledLatestFirst()
    {
        var result = await Get<List<AnneeFiscaleDto>>("annees-fiscales");

        Assert.Equal(new[] { "2024-2025", "2023-2024" }, result.Select(a => a.AnneeFiscale));
        Assert.Equal("Octobre 2024 - Septembre 2025", result[0].LabelFiscale);
        Assert.All(result, a => Assert.Equal(a.AnneeFiscale == AnneeFiscaleHelper.GetAnneeFiscaleEnCours(), a.IsCurrent));
    }

    [Fact]
    public async Task Ministeres_ListsThoseWithSpending()
    {
        var result = await Get<List<MinistereDto>>("ministeres/2024-2025");

        Assert.Equal(new[] { "1112", "1311" }, result.Select(m => m.Id));
    }

    [Fact]
    public async Task DepenseTotaleParArticle_GroupsEveryMinistry()
    {
        var result = await Get<List<DepenseParArticleDto>>("depenses/total/article/2024-2025");

        Assert.Equal(new[] { "1", "2", "3", "4" }, result.Select(a => a.ArticleId));
        Assert.Equal(1500000m, result[0].TotalMontantAlloue);
    }

    [Fact]
    public async Task DepenseParPeriode_GivesEachMonthWithItsName()
    {
        var response = await _client.GetAsync(Base + "depenses/periode/allocation/2024-2025");
        var result = (await response.Content.ReadFromJsonAsync<List<Dictionary<string, object>>>())!;

        Assert.Equal(new[] { "Octobre", "Janvier", "Mars", "Septembre" }, result.Select(m => m["moisNom"].ToString()));
        Assert.Equal("1500000", result[0]["montantAlloue"].ToString());
    }

    [Fact]
    public async Task PerspectiveGlobale_GivesEachYear()
    {
        var result = await Get<PerspectiveBudgetTotalParAnneeDto>("perspective/annee/global");

        Assert.Equal(2, result.NombreAnneeFiscale);
        Assert.Equal(new[] { "2023-2024", "2024-2025" }, result.EvolutionAnnuelle.Select(e => e.AnneeFiscale));
        Assert.All(result.EvolutionAnnuelle, e => Assert.Equal(2, e.NombreMinistere));
        Assert.Equal(2070000m, result.EvolutionAnnuelle[1].TotalMontantAlloue);
    }

    [Fact]
    public async Task PerspectiveArticle_GivesTheArticleYearByYear()
    {
        var result = await Get<PerspectiveBudgetArticleDto>("perspective/article/1");

        Assert.Equal("DEPENSES DE PERSONNEL", result.ArticleDesignation);
        Assert.Equal(new[] { 1400000m, 1500000m }, result.EvolutionAnnuelle.Select(e => e.TotalMontantAlloue));
    }

    [Fact]
    public async Task ProjetsParDepartement_SumsFinancingWithTheLatestFunder()
    {
        await _factory.WithContext(async db =>
        {
            db.Departements.Add(new Departement { Id = "01", Sigle = "OU", Designation = "OUEST" });
            db.Communes.Add(new Commune { Id = "0111", Designation = "PORT-AU-PRINCE", DepartementId = "01" });
            db.Programmes.Add(new Programme { Id = "P1", Designation = "ROUTES", SecteurId = "11" });
            db.Projets.AddRange(
                new Projet { Id = "PR1", Designation = "ROUTE 1", AnneeFiscale = "2024-2025", ProgrammeId = "P1", CommuneId = "0111", Latitude = "18.54", Longitude = "-72.34" },
                new Projet { Id = "PR2", Designation = "ROUTE 2", AnneeFiscale = "2024-2025", ProgrammeId = "P1", CommuneId = "0111", Latitude = "18.50", Longitude = "-72.30" });
            db.bailleurs.AddRange(
                new Bailleur { Id = "B1", Designation = "TRESOR", TypeBailleur = "INTERNE", TypeFinancement = "DON" },
                new Bailleur { Id = "B2", Designation = "BANQUE", TypeBailleur = "EXTERNE", TypeFinancement = "PRET" });
            db.DepenseInvestissements.AddRange(
                new DepenseInvestissement { AnneeFiscale = "2024-2025", ProjetId = "PR1", BailleurId = "B2", MontantAlloue = 200m, MontantAutorise = 150m },
                new DepenseInvestissement { AnneeFiscale = "2023-2024", ProjetId = "PR1", BailleurId = "B1", MontantAlloue = 100m, MontantAutorise = 80m });
            return await db.SaveChangesAsync();
        });

        var result = await Get<ProjetsParDepartementDto>("projets/departement/01");

        Assert.Equal(2, result.NombreProjets);
        var financed = result.Projets.Single(p => p.ProjetId == "PR1");
        Assert.Equal("PORT-AU-PRINCE", financed.Commune.Designation);
        Assert.Equal(300m, financed.Financement.MontantAlloue);
        Assert.Equal(230m, financed.Financement.MontantAutorise);
        Assert.Equal("B2", financed.Financement.Bailleur.Id);
        var unfinanced = result.Projets.Single(p => p.ProjetId == "PR2");
        Assert.Equal(0m, unfinanced.Financement.MontantAlloue);
        Assert.Equal(string.Empty, unfinanced.Financement.Bailleur.Id);
    }

    private async Task AssertStatus(HttpStatusCode expected, params string[] paths)
    {
        foreach (var path in paths)
        {
            var response = await _client.GetAsync(Base + path);
            Assert.True(expected == response.StatusCode, path);
        }
    }

    [Fact]
    public async Task BlankSegments_AreBadRequests()
    {
        await AssertStatus(HttpStatusCode.BadRequest,
            "depenses/ministere2023-2024/%20", "nombres/ministere%20", "depenses/total/%20", "ministeres/%20",
            "depenses/total/article/%20", "depenses/periode/allocation/%20", "perspective/article/%20",
            "projets/departement/%20");
    }

    [Fact]
    public async Task CodesOfTheWrongLength_AreBadRequests()
    {
        await AssertStatus(HttpStatusCode.BadRequest, "perspective/article/12", "projets/departement/001");
    }

    [Fact]
    public async Task YearsAndCodesWithoutRows_AreNotFound()
    {
        await AssertStatus(HttpStatusCode.NotFound,
            "depenses/ministere2023-2024/1217", "nombres/ministere1999-2000", "depenses/total/1999-2000",
            "ministeres/1999-2000", "depenses/total/article/1999-2000", "perspective/article/9",
            "projets/departement/99");
    }

    [Fact]
    public async Task DepenseParPeriode_OfAYearWithoutRows_IsAnEmptyList()
    {
        var response = await _client.GetAsync(Base + "depenses/periode/allocation/1999-2000");

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Empty((await response.Content.ReadFromJsonAsync<List<DepenseParPeriodeAllocartionDto>>())!);
    }
}
