/*
 * Seeds the Directions table once: SeedDirections returns with an info log if any row exists,
 * otherwise inserts a fixed list and saves it. A failure while saving is logged and not rethrown.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MyApi.Data;
using MyApi.IDataRepository;
using MyApi.Models;

namespace MyApi.DataRepository
{
    public partial class DirectionSeedRepository : IDirectionSeedRepository
    {
        public readonly AppDbContext _context;
        public readonly ILogger<DirectionSeedRepository> _logger;

        public DirectionSeedRepository(AppDbContext context,
        ILogger<DirectionSeedRepository> logger)
        {
            _context = context;
            _logger = logger;
        }

        /// <summary>
        /// Adds a short list of directions if the table is empty; each Id begins with the seven-digit
        /// Id of its section.
        /// </summary>
        public async Task SeedDirections()
        {
            // Any existing row skips the whole seed, even a row not in this list, so a partly
            // filled table is left as it is.
            if (await _context.Directions.AnyAsync())
            {
                _logger.LogInformation("La table 'Directions' est déjà remplie.");
                return;
            }

            // Each Id is its SectionId plus a two-digit suffix, e.g. "1112112" + "02" gives
            // "111211202".
            var directions = new List<Direction>
            {
                new Direction { Id = "111211101", Designation = "CABINET DU MINISTRE", SectionId = "1112111" },
                new Direction { Id = "111211201", Designation = "DIRECTION DES AFFAIRES ADMINISTRATIVES", SectionId = "1112112" },
                new Direction { Id = "111211202", Designation = "DIRECTION DU BUDGET", SectionId = "1112112" },
                new Direction { Id = "131111101", Designation = "CABINET DU MINISTRE", SectionId = "1311111" },
                new Direction { Id = "131111201", Designation = "DIRECTION DE L'ENSEIGNEMENT FONDAMENTAL", SectionId = "1311112" }
            };

            try
            {
                // Rows are only tracked here and reach the database at SaveChangesAsync. An error
                // from either call is logged, so the caller's await still completes normally.
                await _context.Directions.AddRangeAsync(directions);
                await _context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Une erreur s'est produite lors de la mise à jour de la table 'Directions'.");
            }
        }
    }
}
