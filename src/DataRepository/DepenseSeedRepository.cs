/*
 * Seeds the Depenses table with a fixed set of spending rows through the injected EF Core context,
 * logging problems instead of throwing them. SeedDepenses first checks for existing rows and stops
 * if any exist; otherwise it builds the rows in memory, stages them on the context and saves them
 * in one call.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MyApi.Data;
using MyApi.IDataRepository;
using MyApi.Models;

namespace MyApi.DataRepository
{
    public partial class DepenseSeedRepository : IDepenseSeedRepository
    {
        /// <summary>
        /// Database context supplied by dependency injection; SeedDepenses both reads from it and
        /// writes through it.
        /// </summary>
        private readonly AppDbContext _context;
        private readonly ILogger<DepenseSeedRepository> _logger;

        public DepenseSeedRepository(AppDbContext context, ILogger<DepenseSeedRepository> logger)
        {
            _context = context;
            _logger = logger;
        }

        /// <summary>
        /// Adds the initial spending rows of two fiscal years if the table is empty; every code
        /// refers to a seeded ministry, direction and alinea, and Id is left to the database.
        /// </summary>
        public async Task SeedDepenses()
        {
            // A single existing row of any kind skips the whole seed, so calling this on each
            // start-up adds the rows once; a table that holds only some of these rows is not
            // completed.
            if (await _context.Depenses.AnyAsync())
            {
                _logger.LogInformation("La table 'Depenses' est déjà remplie.");
                return;
            }

            // Ten rows, five per fiscal year. In each row the allocated amount is at least the
            // committed one, which is at least the spent one, e.g. 500000 ≥ 480000 ≥ 450000;
            // PeriodeAllocation values here lie between 1 and 12.
            var depenses = new List<Depense>
            {
                new Depense { AnneeFiscale = "2023-2024", PeriodeAllocation = 1, MinistereId = "1112", DirectionId = "111211101", AlineaId = "110", MontantAlloue = 500000m, MontantEngage = 480000m, MontantDepense = 450000m },
                new Depense { AnneeFiscale = "2023-2024", PeriodeAllocation = 2, MinistereId = "1112", DirectionId = "111211201", AlineaId = "210", MontantAlloue = 120000m, MontantEngage = 100000m, MontantDepense = 90000m },
                new Depense { AnneeFiscale = "2023-2024", PeriodeAllocation = 3, MinistereId = "1112", DirectionId = "111211202", AlineaId = "312", MontantAlloue = 80000m, MontantEngage = 75000m, MontantDepense = 70000m },
                new Depense { AnneeFiscale = "2023-2024", PeriodeAllocation = 1, MinistereId = "1311", DirectionId = "131111101", AlineaId = "110", MontantAlloue = 900000m, MontantEngage = 850000m, MontantDepense = 800000m },
                new Depense { AnneeFiscale = "2023-2024", PeriodeAllocation = 6, MinistereId = "1311", DirectionId = "131111201", AlineaId = "410", MontantAlloue = 300000m, MontantEngage = 200000m, MontantDepense = 150000m },
                new Depense { AnneeFiscale = "2024-2025", PeriodeAllocation = 1, MinistereId = "1112", DirectionId = "111211101", AlineaId = "110", MontantAlloue = 550000m, MontantEngage = 520000m, MontantDepense = 500000m },
                new Depense { AnneeFiscale = "2024-2025", PeriodeAllocation = 4, MinistereId = "1112", DirectionId = "111211201", AlineaId = "211", MontantAlloue = 130000m, MontantEngage = 110000m, MontantDepense = 100000m },
                new Depense { AnneeFiscale = "2024-2025", PeriodeAllocation = 12, MinistereId = "1112", DirectionId = "111211202", AlineaId = "312", MontantAlloue = 90000m, MontantEngage = 85000m, MontantDepense = 60000m },
                new Depense { AnneeFiscale = "2024-2025", PeriodeAllocation = 1, MinistereId = "1311", DirectionId = "131111101", AlineaId = "112", MontantAlloue = 950000m, MontantEngage = 900000m, MontantDepense = 870000m },
                new Depense { AnneeFiscale = "2024-2025", PeriodeAllocation = 6, MinistereId = "1311", DirectionId = "131111201", AlineaId = "410", MontantAlloue = 350000m, MontantEngage = 250000m, MontantDepense = 200000m }
            };

            try
            {
                // AddRangeAsync only stages the rows in the change tracker; nothing reaches the
                // database until SaveChangesAsync writes all ten in one call.
                await _context.Depenses.AddRangeAsync(depenses);
                await _context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller's await completes
                // normally whether or not the rows were saved.
                _logger.LogError(ex, "Une erreur s'est produite lors de la mise à jour de la table 'Depenses'.");
            }
        }
    }
}
