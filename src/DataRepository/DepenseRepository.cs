/*
 * Reads expense rows from the EF Core context without change tracking and turns them into report
 * DTOs that total the allocated, committed and spent amounts by ministry, alinea, section,
 * article, fiscal year or allocation period. Each method filters in the database first. The alinea
 * report also groups and sums in SQL, then nests the results in memory. The other methods load raw
 * rows with the navigation properties they need and do all grouping with LINQ to Objects. The
 * methods share only the injected context, and no call order between them is required.
 */
using Microsoft.EntityFrameworkCore;
using MyApi.Data;
using MyApi.Dtos;
using MyApi.Enums;
using MyApi.IDataRepository;
using Microsoft.Extensions.Logging;

namespace MyApi.DataRepository;

public class DepenseRepository : IDepenseRepository
{
    /// <summary>
    /// Every query runs on this context with AsNoTracking, and no method writes through it.
    /// </summary>
    private readonly AppDbContext _context;
    private readonly ILogger<DepenseRepository> _logger;

    public DepenseRepository(AppDbContext context, ILogger<DepenseRepository> logger)
    {
        _context = context;
        _logger = logger;
    }

    /// <summary>
    /// Grouping and summing happen in the database, so SQL returns one row per ministry and alinea
    /// pair with both designations already filled in; the second stage only nests those rows under
    /// their ministry. Because the filter fixes a single ministry, the result holds at most one
    /// element. For example, three rows for one alinea allocated 100, 200 and 50 become one entry
    /// in Articles with TotalMontantAlloue 350. No ordering is applied to the alinea entries, so
    /// they keep the order the query returned.
    /// </summary>
    public async Task<IEnumerable<DepenseMinistereParAlineaDto>> GetDepensesMinistereParAlineaAsync(string anneeFiscale, string ministereId)
    {
        // Étape 1: Charger les données nécessaires (avec les Designation) via EF Core
        var depensesGroupees = await _context.Depenses
            .AsNoTracking()
            .Include(d => d.Ministere) // Pour ministere.Designation
            .Include(d => d.Alinea) // Pour alinea.Designation
            .Where(d => d.AnneeFiscale == anneeFiscale && d.MinistereId == ministereId)
            .GroupBy(d => new DepenseMinistereAlineaGroupKey
            {
                MinistereId = d.MinistereId,
                MinistereDesignation = d.Ministere.Designation, // Désignation pour affichage final
                AlineaId = d.AlineaId,
                AlineaDesignation = d.Alinea.Designation       // Désignation pour affichage final
            })
            .Select(group => new DepenseMinistereAlineaTempDto
            {
                MinistereId = group.Key.MinistereId,
                MinistereDesignation = group.Key.MinistereDesignation,
                AlineaId = group.Key.AlineaId,
                AlineaDesignation = group.Key.AlineaDesignation,
                TotalMontantAlloue = group.Sum(d => d.MontantAlloue),
                TotalMontantEngage = group.Sum(d => d.MontantEngage),
                TotalMontantDepense = group.Sum(d => d.MontantDepense),
                AnneeFiscale = anneeFiscale // L'année est passée ici
            })
            .ToListAsync(); // Exécution de la requête SQL (hydrate avec les deux Designation)

        // Étape 2: Restructurer les données avec LINQ en mémoire (LINQ to Objects)
        var resultat = depensesGroupees
            .GroupBy(d => new { d.MinistereId, d.MinistereDesignation })
            .Select(minGroup => new DepenseMinistereParAlineaDto
            {
                MinistereId = minGroup.Key.MinistereId,
                MinistereDesignation = minGroup.Key.MinistereDesignation,
                AnneeFiscale = anneeFiscale, // Le wrapper récupère l'année fiscale
                Articles = minGroup
                    .Select(a => new DepenseParAlineaDto
                    {
                        AlineaId = a.AlineaId,
                        AlineaDesignation = a.AlineaDesignation,                       
                        TotalMontantAlloue = a.TotalMontantAlloue,
                        TotalMontantEngage = a.TotalMontantEngage,
                        TotalMontantDepense = a.TotalMontantDepense,
                        AnneeFiscale = a.AnneeFiscale // L'article récupère l'année fiscale
                    })
                    .ToList()
            })
            .OrderBy(m => m.MinistereId)
            .ToList();

        // If no expense matches the year and ministry, this is an empty list, not null.
        return resultat;
    }

    /// <summary>
    /// Loads raw rows rather than grouping in SQL, so every navigation property used in the
    /// in-memory grouping has to be included here: Ministere, Direction with its Section, and
    /// Alinea through Paragraphe to Article. A section is reached through the expense's direction
    /// and an article through its alinea's paragraphe. Section totals and their article totals are
    /// summed from the same rows, so the article totals within a section add up to the section
    /// total.
    /// </summary>
    public async Task<IEnumerable<DepenseMinistereParSectionDto>> GetDepensesMinistereParSectionAsync(string anneeFiscale, string ministereId)
    {
    // 1. Récupération des données brutes avec Includes
        var depensesBrutes = await _context.Depenses
            .AsNoTracking()
            .Include(d => d.Ministere)
            .Include(d => d.Direction)
                .ThenInclude(dir => dir.Section)
            .Include(d => d.Alinea)
                .ThenInclude(a => a.Paragraphe)
                    .ThenInclude(p => p.Article)
            .Where(d => d.AnneeFiscale == anneeFiscale && d.MinistereId == ministereId)
            .ToListAsync();

    // 2. Structuration hiérarchique en mémoire
    var resultat = depensesBrutes
        .GroupBy(d => new { d.MinistereId, d.Ministere.Designation })
        .Select(minGroup => new DepenseMinistereParSectionDto
        {
            MinistereId = minGroup.Key.MinistereId,
            MinistereDesignation = minGroup.Key.Designation,
            AnneeFiscale = anneeFiscale,
            Sections = minGroup
                .GroupBy(d => new { d.Direction.SectionId, d.Direction.Section.Designation})
                .Select(secGroup => new DepenseParSectionDto
                {
                    SectionId = secGroup.Key.SectionId,
                    SectionDesignation = secGroup.Key.Designation,
                    AnneeFiscale = anneeFiscale,
                    TotalMontantAlloue = secGroup.Sum(x => x.MontantAlloue),
                    TotalMontantEngage = secGroup.Sum(x => x.MontantEngage),
                    TotalMontantDepense = secGroup.Sum(x => x.MontantDepense),
                    Articles = secGroup
                        .GroupBy(d => new { d.Alinea.Paragraphe.Article.Id, d.Alinea.Paragraphe.Article.Designation }) // Groupe secondaire
                        .Select(artGroup => new DepenseParArticleDto
                        {
                            ArticleId = artGroup.Key.Id,
                            ArticleDesignation = artGroup.Key.Designation,
                            AnneeFiscale = anneeFiscale,
                            TotalMontantAlloue = artGroup.Sum(x => x.MontantAlloue),
                            TotalMontantEngage = artGroup.Sum(x => x.MontantEngage),
                            TotalMontantDepense = artGroup.Sum(x => x.MontantDepense)
                        })
                        .OrderBy(a => a.ArticleId)
                        .ToList()
                })
                .OrderBy(s => s.SectionId)
                .ToList()
        })
        .OrderBy(m => m.MinistereId)
        .ToList();
    
        // Sections and articles are each ordered by id, and with one ministry in the filter the
        // list has at most one element, or none when nothing matches.
        return resultat;
    }

    /// <summary>
    /// Loads every expense of the ministry across all fiscal years and produces one entry per year,
    /// ordered by the year value.
    /// </summary>
    public async Task<PerspectiveBudgetAnneeDto> GetPerspectiveBudgetAnneeAsync(string ministereId)
        {
            // Récupération des informations du ministère et de ses dépenses
            var depenses = await _context.Depenses
                .AsNoTracking()
                .Include(d => d.Ministere)
                .Where(d => d.MinistereId == ministereId)
                .ToListAsync();

            // The designation comes from whichever row is first. When the ministry has no
            // expenses, this is null.
            var ministere = depenses.FirstOrDefault()?.Ministere;

            // Regroupement par année fiscale
            var evolution = depenses
                .GroupBy(d => d.AnneeFiscale)
                .Select(g => new EvolutionBudgetAnneeDto
                {
                    AnneeFiscale = g.Key,
                    TotalMontantAlloue = g.Sum(x => x.MontantAlloue),
                    TotalMontantEngage = g.Sum(x => x.MontantEngage),
                    TotalMontantDepense = g.Sum(x => x.MontantDepense)
                })
                .OrderBy(e => e.AnneeFiscale)
                .ToList();

            // This object is always returned, never null. With no rows it carries an empty
            // designation and an empty evolution list.
            return new PerspectiveBudgetAnneeDto
            {
                MinistereId = ministereId,
                MinistereDesignation = ministere?.Designation ?? "",
                EvolutionAnnuelle = evolution
            };
        }

    /// <summary>
    /// Returns null only when periode is not a defined PeriodeFiscale value. Otherwise rows are
    /// filtered by the raw integer against PeriodeAllocation, and the matching rows are totalled
    /// per fiscal year.
    /// </summary>
    public async Task<PerspectiveBudgetPeriodeAllocationDto?> GetPerspectiveBudgetPeriodeAsync(string ministereId, int periode)
    {
        // Validation explicite de l'enum (sécurité supplémentaire)
        if (!Enum.IsDefined(typeof(PeriodeFiscale), periode))
            return null;

        // The cast happens only after the IsDefined check, so periodeEnum always names a defined
        // member.
        var periodeEnum = (PeriodeFiscale)periode;

        var depenses = await _context.Depenses
            .AsNoTracking()
            .Include(d => d.Ministere)
            .Where(d => d.MinistereId == ministereId && d.PeriodeAllocation == periode)
            .ToListAsync();

        // As in the yearly perspective, a valid period with no matching rows still yields a
        // non-null result, with an empty designation and an empty list.
        var ministere = depenses.FirstOrDefault()?.Ministere;

        // Every entry repeats the same Mois, since all rows share the requested period. For
        // example, a period with rows in two fiscal years gives two entries, both tagged with that
        // period and ordered by year.
        var evolution = depenses
            .GroupBy(d => d.AnneeFiscale)
            .Select(g => new DepenseParPeriodeAllocartionDto
            {
                Mois = periodeEnum, // Directement l'enum validé
                AnneeFiscale = g.Key,
                MontantAlloue = g.Sum(x => x.MontantAlloue),
                MontantEngage = g.Sum(x => x.MontantEngage),
                MontantDepense = g.Sum(x => x.MontantDepense)
            })
            .OrderBy(e => e.AnneeFiscale)
            .ToList();

        return new PerspectiveBudgetPeriodeAllocationDto
        {
            MinistereId = ministereId,
            MinistereDesignation = ministere?.Designation ?? "",
            EvolutionMensuelle = evolution
        };
    }

    /// <summary>
    /// Filters through the direction's SectionId, so only expenses linked to a direction in that
    /// section are counted. Unlike the ministry perspectives, this method returns null when no row
    /// matches instead of an object with empty fields.
    /// </summary>
    public async Task<PerspectiveBudgetSectionDto?> GetPerspectiveBudgetSectionAsync(string sectionId)
    {
        // Récupération des dépenses avec leur section
        var depenses = await _context.Depenses
            .AsNoTracking()
            .Include(d => d.Direction)
                .ThenInclude(dir => dir.Section)
            .Where(d => d.Direction.SectionId == sectionId)
            .ToListAsync();

        // Si aucune dépense trouvée, retourner null (cohérent avec autres méthodes)
        if (!depenses.Any())
            return null;

        // Récupérer la section depuis la première dépense
        var section = depenses.First().Direction?.Section;

        // Regroupement par année fiscale
        var evolution = depenses
            .GroupBy(d => d.AnneeFiscale)
            .Select(g => new EvolutionBudgetSectionAnneeDto
            {
                AnneeFiscale = g.Key,
                TotalMontantAlloue = g.Sum(x => x.MontantAlloue),
                TotalMontantEngage = g.Sum(x => x.MontantEngage),
                TotalMontantDepense = g.Sum(x => x.MontantDepense)
            })
            .OrderBy(e => e.AnneeFiscale)
            .ToList();

        // SectionId echoes the argument rather than the loaded section, and the designation falls
        // back to an empty string if the first row's direction or section is null.
        return new PerspectiveBudgetSectionDto
        {
            SectionId = sectionId,
            SectionDesignation = section?.Designation ?? "",
            EvolutionAnnuelle = evolution
        };
    }

}
