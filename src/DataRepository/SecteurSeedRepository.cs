/*
 * Seeds the Secteurs table with a fixed list of eleven sectors, but only when the table has no
 * rows at all. SeedSecteur first checks for any existing row and logs and returns if one is found.
 * Otherwise it builds the list, stages it on the injected context and commits it. Errors during
 * the insert are logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;   // <-- AnyAsync, AddRangeAsync, SaveChangesAsync
using Microsoft.Extensions.Logging;    // pour ILogger
using MyApi.Data;                      // pour AppDbContext
using MyApi.IDataRepository;          // pour ISecteurSeedRepository
using MyApi.Models;                    // pour Secteur

namespace MyApi.DataRepository
{
    public class SecteurSeedRepository : ISecteurSeedRepository
    {
        private readonly AppDbContext _context;
        private readonly ILogger<SecteurSeedRepository> _logger;

        public SecteurSeedRepository(AppDbContext context, ILogger<SecteurSeedRepository> logger)
        {
            _context = context;
            _logger = logger;
        }

        /// <summary>
        /// Ajoute un jeu de 11 secteurs si la table est vide.
        /// </summary>
        public async Task SeedSecteur()
        {
            // 1) On vérifie si la table Secteurs est déjà remplie
            bool exists = await _context.Secteurs.AnyAsync();
            // The check is all-or-nothing: a table holding even one row, say only Id "11", gets
            // none of the other ten added.
            if (exists)
            {
                _logger.LogInformation("La table 'Secteurs' est déjà remplie.");
                return;
            }

            // 2) Sinon, on insère 11 secteurs
            var listeSecteurs = new List<Secteur>
            {
                new Secteur { Id = "11", Designation = "SECTEUR ECONOMIQUE" },
                new Secteur { Id = "12", Designation = "SECTEUR POLITIQUE" },
                new Secteur { Id = "13", Designation = "SECTEUR SOCIAL" },
                new Secteur { Id = "14", Designation = "SECTEUR CULTUREL" },
                new Secteur { Id = "15", Designation = "SECTEUR AUTRES ADMINISTRATIONS" },
                new Secteur { Id = "22", Designation = "SECTEUR POLITIQUE" },
                new Secteur { Id = "32", Designation = "SECTEUR POLITIQUE" },
                new Secteur { Id = "41", Designation = "SECTEUR ECONOMIQUE" },
                new Secteur { Id = "42", Designation = "SECTEUR POLITIQUE" },
                new Secteur { Id = "43", Designation = "SECTEUR SOCIAL" },
                new Secteur { Id = "44", Designation = "SECTEUR CULTUREL" }
            };

            // Designation values repeat, for example "SECTEUR POLITIQUE" under Ids 12, 22, 32 and
            // 42, so only the string Id tells these rows apart.
            try
            {
                // This only marks the entities as added in the context; nothing reaches the
                // database until SaveChangesAsync runs.
                await _context.Secteurs.AddRangeAsync(listeSecteurs);

                // All eleven pending inserts are submitted in this single call.
                await _context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the returned task completes normally and the
                // caller cannot tell that seeding failed.
                _logger.LogError(ex, "Une erreur est survenue lors de l'ajout des secteurs.");
            }
        }
    }
}
