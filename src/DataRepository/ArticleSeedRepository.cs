/*
 * Fills an empty Articles table with nine fixed budget articles whose string ids run from "1" to
 * "9". Seeding runs only when the table has no rows; otherwise it logs and returns. Save errors
 * are logged and not rethrown.
 */
using Microsoft.EntityFrameworkCore;
using MyApi.Data;
using MyApi.IDataRepository;
using MyApi.Models;

namespace MyApi.DataRepository
{
    public class ArticleSeedRepository : IArticleSeedRepository
    {
        private readonly AppDbContext _context;
        private readonly ILogger<ArticleSeedRepository> _logger;

        public ArticleSeedRepository(AppDbContext context, ILogger<ArticleSeedRepository> logger)
        {
            _context = context;
            _logger = logger;
        }

        public async Task SeedArticles()
        {
            // AnyAsync tests for any row at all, not for these nine ids, so a table holding only
            // some of them is left unchanged.
            var articlesExists = await _context.Articles.AnyAsync();
            if (articlesExists)
            {
                _logger.LogInformation("La table 'Articles' est déjà remplie.");
                return;
            }

            var articles = new List<Article>
            {
                new Article { Id = "1", Designation = "DEPENSES DE PERSONNEL" },
                new Article { Id = "2", Designation = "DEPENSES DE SERVICES ET CHARGES DIVERSES" },
                new Article { Id = "3", Designation = "ACHATS DE BIENS DE CONSOMMATION ET PETIT MATERIEL" },
                new Article { Id = "4", Designation = "IMMOBILISATION CORPORELLE" },
                new Article { Id = "5", Designation = "IMMOBILISATION INCORPORELLE" },
                new Article { Id = "6", Designation = "PRETS, AVANCE, PRISES DE PARTICIPATION ET PLACEMENTS" },
                new Article { Id = "7", Designation = "SUBVENTIONS, QUOTES-PARTS ET CONTRIB., ALLOC ,INDEMNISATIONS" },
                new Article { Id = "8", Designation = "AMORTISSEMENT DE LA DETTE" },
                new Article { Id = "9", Designation = "AUTRES DEPENSES PUBLIQUES" }
            };

            try
            {
                // AddRangeAsync only starts tracking the nine entities; nothing is written until
                // SaveChangesAsync runs.
                await _context.Articles.AddRangeAsync(articles);
                await _context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                // Because the exception is swallowed here, the returned task completes normally,
                // and callers cannot tell from it whether seeding succeeded.
                _logger.LogError(ex, "Une erreur s'est produite lors de la mise à jour de la table 'Articles'.");
            }
        }
    }
}
