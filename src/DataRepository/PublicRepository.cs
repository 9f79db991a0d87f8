/*
 * Serves read-only budget figures from the expense table (Depenses) and from project investments,
 * shaped into DTOs. Most methods filter expenses by a fiscal-year string and let EF Core translate
 * the grouping and the sums of allocated, committed and spent amounts into SQL. The multi-year
 * perspectives and the per-department project listing load rows first and aggregate in memory.
 * Every query goes through the injected AppDbContext and nothing is written back, so the methods
 * share no state beyond the context and can be called in any order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MyApi.Data;
using MyApi.Dtos;
using MyApi.Enums;
using MyApi.Helpers;
using MyApi.IDataRepository;

namespace MyApi.DataRepository
{
    public class PublicRepository : IPublicRepository
    {
        private readonly AppDbContext _context;
        private readonly ILogger<PublicRepository> _logger;

        public PublicRepository(AppDbContext context, ILogger<PublicRepository> logger)
        {
            _context = context;
            _logger = logger;
        }

        /// <summary>
        /// Lists each fiscal year that has at least one expense row, newest first. The label takes
        /// characters 0–3 and 5–8 of the year string, so a value such as "2023-2024" becomes
        /// "Octobre 2023 - Septembre 2024"; this relies on every stored year having that
        /// nine-character layout. At most one entry is flagged IsCurrent, and none is flagged if
        /// the current year has no expenses yet.
        /// </summary>
        public async Task<IEnumerable<AnneeFiscaleDto>> GetAnneesFiscalesAsync()
        {
            // Une SEULE valeur en mémoire — passée à EF Core comme parameter SQL
            // La requête SQL est toujours la même, EF Core paramètre automatiquement
            var anneeFiscaleEncours = AnneeFiscaleHelper.GetAnneeFiscaleEnCours();


            // Distinct runs on the raw year strings before the projection, so each year yields one
            // DTO. The descending sort is on the string, which matches chronological order only
            // while all years share the same fixed-width format.
            var annees = await _context.Depenses
                .Select(d => d.AnneeFiscale)
                .Distinct()
                .Select(af => new AnneeFiscaleDto
                {
                    AnneeFiscale  = af,
                    LabelFiscale  = $"Octobre {af.Substring(0, 4)} - Septembre {af.Substring(5, 4)}",
                    IsCurrent     = af == anneeFiscaleEncours
                })
                .OrderByDescending(x => x.AnneeFiscale)
                .ToListAsync();

            return annees;
        }

        /// <summary>
        /// Grouping on the constant 1 folds every expense row of the year into one group, so SQL
        /// returns at most one row holding both totals. When the year has no rows there is no group
        /// at all, and FirstOrDefaultAsync gives null rather than a DTO with zero amounts.
        /// </summary>
        public async Task<DepenseGlobalAnneeFiscaleDto> GetDepenseGlobalAnneeFiscaleAsync(string anneeFiscale)
        {
            var result = await _context.Depenses
                .Where(d => d.AnneeFiscale == anneeFiscale)
                .GroupBy(d => 1)
                .Select(g => new DepenseGlobalAnneeFiscaleDto
                {
                    MontantAlloue = g.Sum(d => d.MontantAlloue),
                    MontantDepense = g.Sum(d => d.MontantDepense)
                })
                .FirstOrDefaultAsync();

                return result;
        }

    
           /// <summary>
           /// Totals the three amounts per allocation period within one fiscal year. The filter
           /// already fixes the year, so putting it in the group key does not split groups further;
           /// it only carries the value into each DTO. Sorting on Mois orders by the enum's
           /// underlying numeric value. Periods with no expense rows are absent rather than
           /// returned with zeros.
           /// </summary>
           public async Task<IEnumerable<DepenseParPeriodeAllocartionDto>> GetDepenseParPeriodeAllocation(string anneeFiscale)
        {
             var result= await _context.Depenses
                 .Where(d => d.AnneeFiscale == anneeFiscale)
                 .GroupBy(d => new { d.PeriodeAllocation, d.AnneeFiscale })
                 .Select(g => new DepenseParPeriodeAllocartionDto
                 {
                     Mois = (PeriodeFiscale)g.Key.PeriodeAllocation,
                     AnneeFiscale = g.Key.AnneeFiscale,
                     MontantAlloue = g.Sum(d => d.MontantAlloue),
                     MontantEngage = g.Sum(d => d.MontantEngage),
                     MontantDepense=g.Sum(d=>d.MontantDepense)
                    
                 })
                 .OrderBy(x => x.Mois)
                 .ToListAsync();

                 return result;
        }

       /// <summary>
       /// Builds a nested view of one ministry with its per-article totals for a fiscal year. The
       /// first query joins each expense through alinea and paragraphe to its article and groups in
       /// SQL by ministry and article, giving one flat row per article. The second step regroups
       /// those rows in memory by ministry so the articles become a child list. For example, three
       /// articles with spending produce three flat rows, then one ministry entry holding three
       /// DepenseParArticleDto items.
       /// </summary>
       public async Task<IEnumerable<DepenseMinistereParArticleDto>> GetDepensesParMinistereAsync(string anneeFiscale, string ministereId)
{
    /*  Jointure SQL :
    
        depenses
            JOIN ministeres   ON ministeres.Id   = depenses.MinistereId
            JOIN alineas      ON alineas.Id       = depenses.AlineaId
            JOIN paragraphes  ON paragraphes.Id   = alineas.ParagrapheId
            JOIN articles     ON articles.Id      = paragraphes.ArticleId
        WHERE depenses.AnneeFiscale = @ anneeFiscale
          AND depenses.MinistereId  = @ ministereId
        GROUP BY 
            ministeres.Id, ministeres.Designation,
            articles.Id,   articles.Designation
    */

    // Exécutez la requête ici pour obtenir un list plate
    var result = await _context.Depenses
        .AsNoTracking()
        .Include(d => d.Ministere)
        .Include(d => d.Alinea)
            .ThenInclude(a => a.Paragraphe)
                .ThenInclude(p => p.Article)
        .Where(d => d.AnneeFiscale == anneeFiscale && d.MinistereId == ministereId)
        .GroupBy(d => new DepenseGroupKey
        {
            MinistereId = d.MinistereId,
            MinistereDesignation = d.Ministere.Designation,
            ArticleId = d.Alinea.Paragraphe.ArticleId!,
            ArticleDesignation = d.Alinea.Paragraphe.Article.Designation
        })
        .Select(group => new DepenseMinistereArticleTempDto
        {
            MinistereId = group.Key.MinistereId,
            MinistereDesignation = group.Key.MinistereDesignation,
            ArticleId = group.Key.ArticleId,
            ArticleDesignation = group.Key.ArticleDesignation,
            TotalMontantAlloue = group.Sum(d => d.MontantAlloue),
            TotalMontantEngage = group.Sum(d => d.MontantEngage),
            TotalMontantDepense = group.Sum(d => d.MontantDepense),
            AnneeFiscale = anneeFiscale
        })
        .ToListAsync();
        // 2. Le re-grouping en mémoire
    var grouped = result
        .GroupBy(d => new { d.MinistereId, d.MinistereDesignation })
        .Select(g => new DepenseMinistereParArticleDto
        {
            MinistereId = g.Key.MinistereId,
            MinistereDesignation = g.Key.MinistereDesignation,
            AnneeFiscale = anneeFiscale,
            Articles = g.Select(a => new DepenseParArticleDto
            {
                ArticleId = a.ArticleId,
                ArticleDesignation = a.ArticleDesignation,
                TotalMontantAlloue = a.TotalMontantAlloue,
                TotalMontantEngage = a.TotalMontantEngage,
                TotalMontantDepense = a.TotalMontantDepense,
                AnneeFiscale = a.AnneeFiscale
            }).ToList()
        })
        .OrderBy(m => m.MinistereId)
        .ToList();

    // The filter fixes the ministry id and the designation comes from that same ministry, so the
    // list holds one entry, or none when the ministry has no expenses that year. The order of its
    // Articles list is not set by either query.
    return grouped;
}


           /// <summary>
           /// Totals the three amounts per article across all ministries for one fiscal year. The
           /// navigation chain from expense through alinea and paragraphe to article is translated
           /// into joins, and grouping on id plus designation gives one row per article, sorted by
           /// id as a string.
           /// </summary>
           public async Task<IEnumerable<DepenseParArticleDto>> GetDepenseTotalParArticleAsync(string anneeFiscale)
           {     

            var result = await _context.Depenses
                    .Where(d => d.AnneeFiscale == anneeFiscale)
                    .Select(d => new
                    {
                          ArticleId = d.Alinea.Paragraphe.Article.Id,
                          ArticleDesignation = d.Alinea.Paragraphe.Article.Designation,
                          d.MontantAlloue,
                          d.MontantEngage,
                          d.MontantDepense
                    })
                    .GroupBy(x => new { x.ArticleId, x.ArticleDesignation })
                    .Select(g => new DepenseParArticleDto
                    {
                    ArticleId = g.Key.ArticleId,
                    ArticleDesignation = g.Key.ArticleDesignation,
                    TotalMontantAlloue = g.Sum(x => x.MontantAlloue),
                    TotalMontantEngage = g.Sum(x => x.MontantEngage),
                    TotalMontantDepense = g.Sum(x => x.MontantDepense)
                })
                .OrderBy(x => x.ArticleId)
                .ToListAsync();

            return result;
           
        }

        	/// <summary>
        	/// Returns the ministries with at least one expense row in the given year. Distinct
        	/// applies in SQL to the projected Id and Designation pair, so a ministry with many
        	/// expense lines appears once.
        	/// </summary>
        	public async Task<IEnumerable<MinistereDto>> GetMinisteresAsync(string anneeFiscale)
          {

            var result = await _context.Depenses
                   .Where(d => d.AnneeFiscale == anneeFiscale)
                   .Select(d => new MinistereDto
                   {
                     Id = d.Ministere.Id,
                     Designation = d.Ministere.Designation
                   })
                   .Distinct()
                   .OrderBy(m => m.Id)
                   .ToListAsync();

                   return result;
   

          }

            /// <summary>
            /// Builds a year-by-year history of the whole budget by loading every expense row of
            /// every year into memory and grouping there. For each year it counts distinct ministry
            /// ids and sums the amounts; rows for ministries M1, M1 and M2 in one year give
            /// NombreMinistere 2. Years are sorted as strings.
            /// </summary>
            public async Task<PerspectiveBudgetTotalParAnneeDto?> GetPerspectiveBudgetTotalParAnneeAsync()
            {
                // Récupérer les données avec les navigations SQL
                var depenses = await _context.Depenses
                    .AsNoTracking()
                    .Include(d => d.Ministere)
                    .ToListAsync();
                
                // An empty expense table yields null instead of an object with zero years, so
                // callers must handle a missing result.
                if (!depenses.Any())
                {
                    return null;
                }
                
                // Group by AnneeFiscale et calculer les totaux
                var evolutionAnnuelle = depenses
                    .GroupBy(d => d.AnneeFiscale)
                    .Select(g => new EvolutionBudgetAnneeDto
                    {
                        AnneeFiscale = g.Key,
                        NombreMinistere = g.Select(x => x.MinistereId).Distinct().Count(),
                        TotalMontantAlloue = g.Sum(x => x.MontantAlloue),
                        TotalMontantEngage = g.Sum(x => x.MontantEngage),
                        TotalMontantDepense = g.Sum(x => x.MontantDepense)
                    })
                    .OrderBy(e => e.AnneeFiscale)
                    .ToList();
                
                return new PerspectiveBudgetTotalParAnneeDto
                {
                    NombreAnneeFiscale = evolutionAnnuelle.Count,
                    EvolutionAnnuelle = evolutionAnnuelle
                };
            }

            /// <summary>
            /// Counts distinct ministry ids among the year's expense rows in a single SQL COUNT. A
            /// year without rows gives 0, and a DTO is returned in every case.
            /// </summary>
            public async Task<TotalMinistereParAnneeFiscaleDto> GetTotalMinistereParAnneeFiscaleAsync(string anneeFiscale)
           { 
            //Le nombre total de ministère par année fiscale

            var totalMinistere = await _context.Depenses
                    .Where(d => d.AnneeFiscale == anneeFiscale )
                    .Select(d => d.MinistereId)
                    .Distinct()
                    .CountAsync();

                    return new TotalMinistereParAnneeFiscaleDto { TotalMinistere = totalMinistere };
            }

    /// <summary>
    /// Computes the same year-by-year totals as the whole-budget perspective, restricted to
    /// expenses whose alinea belongs, through its paragraphe, to the given article. The article
    /// chain is included so the designation can be read from the first loaded row. If that chain is
    /// missing on that row, the designation falls back to an empty string. No matching rows gives
    /// null.
    /// </summary>
    public async Task<PerspectiveBudgetArticleDto?> GetPerspectiveBudgetTotalParArticleAsync(string articleId)
            {
                // Charger les dépenses filtrées par articleId
                var depenses = await _context.Depenses
                    .AsNoTracking()
                    .Include(d => d.Alinea)
                        .ThenInclude(a => a.Paragraphe)
                            .ThenInclude(p => p.Article)
                    .Where(d => d.Alinea.Paragraphe.ArticleId == articleId)
                    .ToListAsync();
                
                if (!depenses.Any())
                {
                    return null;
                }
                
                // Récupérer les infos de l'article
                var article = depenses.First().Alinea?.Paragraphe?.Article;
                
                // Group by AnneeFiscale et calculer les totaux
                var evolutionAnnuelle = depenses
                    .GroupBy(d => d.AnneeFiscale)
                    .Select(g => new EvolutionBudgetArticleAnneeDto
                    {
                        AnneeFiscale = g.Key,
                        TotalMontantAlloue = g.Sum(x => x.MontantAlloue),
                        TotalMontantEngage = g.Sum(x => x.MontantEngage),
                        TotalMontantDepense = g.Sum(x => x.MontantDepense)
                    })
                    .OrderBy(e => e.AnneeFiscale)
                    .ToList();
                
                return new PerspectiveBudgetArticleDto
                {
                    ArticleId = articleId,
                    ArticleDesignation = article?.Designation ?? "",
                    EvolutionAnnuelle = evolutionAnnuelle
                };
            }

           /// <summary>
           /// Lists a department's projects with their financing, using two queries. Projects whose
           /// commune lies in the department are loaded and sorted by fiscal year, then programme
           /// designation, then project designation, and that order is kept in the response. A
           /// project with no investment rows still appears, with zero amounts and a bailleur whose
           /// fields are empty.
           /// </summary>
           public async Task<ProjetsParDepartementDto?> GetProjetsParDepartementAsync(string departementId)
          {
            // Étape 1 : Récupérer les projets du département
            var projets = await _context.Projets
                .AsNoTracking()
                .Include(p => p.Programme)
                .Include(p => p.Commune)
                    .ThenInclude(c => c.Departement)
                .Where(p => p.Commune.DepartementId == departementId)
                .OrderBy(p => p.AnneeFiscale)
                .ThenBy(p => p.Programme.Designation)
                .ThenBy(p => p.Designation)
                .ToListAsync();
            
            // No project in the department gives null, which also guards the First() call below.
            if (!projets.Any())
                return null;
            
            // Every loaded project has the requested department id, so the first project's commune
            // supplies the department's sigle and designation.
            var departement = projets.First().Commune.Departement;
            
            // Étape 2 : Récupérer tous les DepenseInvestissement pour ces projets
            var projetIds = projets.Select(p => p.Id).ToList();
            // The project ids become a Contains filter that EF Core translates to a SQL IN list,
            // so all investments arrive in one query. Per project, allocated and authorised
            // amounts are summed, and the bailleur comes from the investment with the greatest
            // fiscal-year string; among ties, the first in loaded order wins. If that investment
            // has no bailleur, the response carries an empty BailleurDto but keeps the summed
            // amounts.
            var investissements = await _context.DepenseInvestissements
                .AsNoTracking()
                .Include(di => di.Bailleur)
                .Where(di => projetIds.Contains(di.ProjetId))
                .ToListAsync();
            
            // Étape 3 : Grouper les investissements par projet
            var investissementsParProjet = investissements
                .GroupBy(di => di.ProjetId)
                .ToDictionary(
                    g => g.Key,
                    g => new
                    {
                        MontantAlloue = g.Sum(x => x.MontantAlloue),
                        MontantAutorise = g.Sum(x => x.MontantAutorise),
                        Bailleur = g.OrderByDescending(x => x.AnneeFiscale).FirstOrDefault()?.Bailleur
                    });
            
            // Étape 4 : Construire la réponse
            return new ProjetsParDepartementDto
            {
                DepartementId = departementId,
                DepartementSigle = departement.Sigle,
                DepartementDesignation = departement.Designation ?? string.Empty,
                NombreProjets = projets.Count,
                Projets = projets.Select(p => new ProjetDepartementDto
                {
                    ProjetId = p.Id,
                    ProjetDesignation = p.Designation,
                    AnneeFiscale = p.AnneeFiscale,
                    Programme = new ProgrammeDto
                    {
                        Id = p.ProgrammeId,
                        Designation = p.Programme?.Designation ?? string.Empty
                    },
                    Commune = new CommuneDto
                    {
                        Id = p.CommuneId,
                        Designation = p.Commune?.Designation ?? string.Empty
                    },
                    Latitude = p.Latitude,
                    Longitude = p.Longitude,
                    // Remplir Financement depuis les DepenseInvestissement
                    Financement = investissementsParProjet.TryGetValue(p.Id, out var fin)
                        ? new FinancementDto
                        {
                            MontantAlloue = fin.MontantAlloue,
                            MontantAutorise = fin.MontantAutorise,
                            Bailleur = fin.Bailleur != null ? new BailleurDto
                            {
                                Id = fin.Bailleur.Id,
                                Designation = fin.Bailleur.Designation ?? string.Empty,
                                Type = fin.Bailleur.TypeBailleur,
                                TypeFinancement = fin.Bailleur.TypeFinancement
                            } : new BailleurDto
                            {
                                Id = string.Empty,
                                Designation = string.Empty,
                                Type = null,
                                TypeFinancement = string.Empty
                            }
                        }
                        : new FinancementDto
                        {
                            MontantAlloue = 0,
                            MontantAutorise = 0,
                            Bailleur = new BailleurDto
                            {
                                Id = string.Empty,
                                Designation = string.Empty,
                                Type = null,
                                TypeFinancement = string.Empty
                            }
                        }
                }).ToList()
            };
        }    
    }
}
