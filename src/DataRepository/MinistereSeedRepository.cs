/*
 * Fills the Ministeres table with a fixed list of ministries and other public bodies, each tied to
 * a sector code. SeedMinisteres first checks whether the table has any row and, if so, logs and
 * returns without touching it. Otherwise it queues the whole list on the injected context and
 * writes it in one save. A failed save is logged and not rethrown, so the caller carries on either
 * way.
 */
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MyApi.Data;
using MyApi.Models;
using Microsoft.Extensions.Logging;
using MyApi.IDataRepository;

namespace MyApi.DataRepository
{
    /// <summary>
    /// Holds only the injected context and logger, and keeps no state between calls.
    /// </summary>
    public class MinistereSeedRepository : IMinistereSeedRepository
    {
        private readonly AppDbContext _context;
        private readonly ILogger<MinistereSeedRepository> _logger;

        /// <summary>
        /// Both dependencies come from the container. Unlike the admin seed, this class uses the
        /// context it is given and does not open its own scope.
        /// </summary>
        public MinistereSeedRepository(AppDbContext context, ILogger<MinistereSeedRepository> logger)
        {
            _context = context;
            _logger = logger;
        }
        public async Task SeedMinisteres()
        {
            // The check is all or nothing: a table with even one row gets no new rows, so entries
            // added to the list later never reach an existing database through this method.
            bool anyMinistere = await _context.Ministeres.AnyAsync();

            if (anyMinistere)
            {
                _logger.LogInformation("La table 'Ministeres' est déjà remplie.");
                return;
            }

            // Ids are strings, and in every entry the first two characters of Id equal SecteurId.
            // For example, 1513 gives "15" and 4311 gives "43". The order of the list does not
            // matter, and the admin seed's MinistereId "1112" is one of these Ids.
            var ministeres = new List<Ministere>
        {
        new Ministere { Id = "4411", Designation = "ACADEMIE DU CREOLE HAITIEN", SecteurId = "44" },
        new Ministere { Id = "1513", Designation = "DOTATION SPECIALE SUBVENTION AU SECTEUR DE L'ENERGIE", SecteurId = "15"},
        new Ministere { Id = "1217", Designation = "MINISTERE DE LA DEFENSE NATIONALE", SecteurId = "12" },
        new Ministere { Id = "1413", Designation = "MINISTERE DE LA COMMUNICATION", SecteurId = "14" },
        new Ministere { Id = "1111", Designation = "MINISTERE DE LA PLANIFICATION ET DE LA COOPERATION EXTERNE", SecteurId = "11" },
        new Ministere { Id = "1112", Designation = "MINISTERE DE L'ECONOMIE ET DES FINANCES", SecteurId = "11" },
        new Ministere { Id = "1113", Designation = "MINIS. DE L'AGRICULTURE, RESSOURCES NATURELLES/DEVELOP/RURAL", SecteurId = "11" },
        new Ministere { Id = "1114", Designation = "MINISTERE DES TRAVAUX PUBLICS, TRANSPORTS ET COMMUNICATIONS", SecteurId = "11" },
        new Ministere { Id = "1115", Designation = "MINISTERE DU COMMERCE ET DE L'INDUSTRIE", SecteurId = "11" },
        new Ministere { Id = "1116", Designation = "MINISTERE DE L'ENVIRONNEMENT", SecteurId = "11" },
        new Ministere { Id = "1211", Designation = "MINISTERE DE LA JUSTICE", SecteurId = "12" },
        new Ministere { Id = "1212", Designation = "MINISTERE DES HAITIENS VIVANT A L'ETRANGER", SecteurId = "12" },
        new Ministere { Id = "1213", Designation = "MINISTERE DES AFFAIRES ETRANGERES", SecteurId = "12" },
        new Ministere { Id = "1214", Designation = "LA PRESIDENCE", SecteurId = "12" },
        new Ministere { Id = "1215", Designation = "LA PRIMATURE", SecteurId = "12" },
        new Ministere { Id = "1216", Designation = "MINISTERE DE L'INTERIEUR & DES COLLECTIVITÉS TERRITORIALES", SecteurId = "12" },
        new Ministere { Id = "1311", Designation = "MINISTERE DE L'EDUCATION NATIONALE ET DE L A FORM. PROFESS.", SecteurId = "13" },
        new Ministere { Id = "1312", Designation = "MINISTERE DES AFFAIRES SOCIALES", SecteurId = "13" },
        new Ministere { Id = "1313", Designation = "MINISTERE DE LA SANTE PUBLIQUE ET DE LA POPULATION", SecteurId = "13" },
        new Ministere { Id = "1314", Designation = "MINISTERE A LA CONDITION FEMININE", SecteurId = "13" },
        new Ministere { Id = "1411", Designation = "MINISTERE DES CULTES", SecteurId = "14" },
        new Ministere { Id = "1412", Designation = "MINISTERE DE LA CULTURE", SecteurId = "14" },
        new Ministere { Id = "1511", Designation = "INTERVENTIONS PUBLIQUES", SecteurId = "15" },
        new Ministere { Id = "1512", Designation = "DETTE PUBLIQUE", SecteurId = "15" },
        new Ministere { Id = "2211", Designation = "SENAT DE LA REPUBLIQUE", SecteurId = "22" },
        new Ministere { Id = "2212", Designation = "CHAMBRE DES DEPUTES", SecteurId = "22" },
        new Ministere { Id = "3211", Designation = "CONSEIL SUPERIEUR DU POUVOIR JUDICIAIRE", SecteurId = "32" },
        new Ministere { Id = "1315", Designation = "MINISTERE DE LA JEUNESSE DES SPORTS ET DE L'ACTION CIVIQUE", SecteurId = "13" },
        new Ministere { Id = "4111", Designation = "COUR SUPERIEURE DES COMPTES ET DU CONTENTIEUX ADMINISTRATIF", SecteurId = "41" },
        new Ministere { Id = "4211", Designation = "CONSEIL ELECTORAL", SecteurId = "42" },
        new Ministere { Id = "4212", Designation = "OFFICE DE PROTECTION DU CITOYEN", SecteurId = "42" },
        new Ministere { Id = "4311", Designation = "UNIVERSITE D'ETAT D'HAITI", SecteurId = "43" },
        new Ministere { Id = "1117", Designation = "MINISTERE DU TOURISME", SecteurId = "11" },
        };

            try
            {
                // AddRangeAsync only marks the entities as added. Nothing reaches the database
                // until SaveChangesAsync, which sends all 33 rows in one save. On a relational
                // provider, EF Core wraps that save in a transaction by default, so a failure such
                // as a duplicate key writes none of them.
                await _context.Ministeres.AddRangeAsync(ministeres);
                await _context.SaveChangesAsync();
            }
            catch (Exception error)
            {
                // The exception is logged and swallowed, so the returned task completes normally.
                // Only the log shows that the table is still empty.
                _logger.LogError(error, "Une erreur est survenue lors de l'ajout des ministeres.");
            }
        }
    }
}
