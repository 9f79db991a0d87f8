/*
 * Fills the Paragraphes table with a fixed list of expense headings, each linked to a parent
 * article code. SeedParagraphes uses the same pattern as the ministry seed. It does nothing but
 * log if any row exists; otherwise it adds the whole list in one save through the injected
 * context. Any error during the save is logged and swallowed. The caller cannot tell from the
 * returned task whether rows were written.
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
    /// Keeps no state of its own beyond the injected context and logger.
    /// </summary>
    public class ParagrapheSeedRepository : IParagrapheSeedRepository
    {
        private readonly AppDbContext _context;
        private readonly ILogger<ParagrapheSeedRepository> _logger;

        /// <summary>
        /// The context comes from the container. Its lifetime and any other changes it already
        /// tracks are decided by whoever resolves this repository.
        /// </summary>
        public ParagrapheSeedRepository(AppDbContext context, ILogger<ParagrapheSeedRepository> logger)
        {
            _context = context;
            _logger = logger;
        }

        public async Task SeedParagraphes()
        {
            // AnyAsync runs an existence query, not a count. One existing row is enough to skip
            // the whole seed, even if that row is not in this list.
            bool anyParagraphe = await _context.Paragraphes.AnyAsync();


            // Comparing with true is the same as testing the bool directly.
            if (anyParagraphe == true)
            {
                _logger.LogInformation("La table 'Paragraphes' est déjà remplie.");
                return;
            }

            // All 50 Ids are two-character strings whose first character equals ArticleId. For
            // example, Id "47" belongs to article "4" and "92" to article "9". Entries are not
            // sorted, and the Ids are not contiguous within an article, so no range is implied.
            // Designations are not unique: "AUTRES IMMOBILISATIONS CORPORELLES" appears under both
            // "49" (article 4) and "59" (article 5), so lookups must go by Id, not by name.
            var paragraphes = new List<Paragraphe>
        {

        new Paragraphe {Id = "28", Designation = "DEPENSES POUR CHARGES DE SERVICE PUBLIC", ArticleId = "2"},
        new Paragraphe {Id = "18", Designation = "TRAITEMENTS EN NATURE", ArticleId = "1"},
        new Paragraphe {Id = "11", Designation = "REMUNERATIONS PRINCIPALES", ArticleId = "1"},
        new Paragraphe {Id = "12", Designation = "INDEMNITES DE FONCTION", ArticleId = "1"},
        new Paragraphe {Id = "13", Designation = "REMUNERATIONS POUR TRAVAUX EN HEURES SUPPLEMENTAIRES", ArticleId = "1"},
        new Paragraphe {Id = "21", Designation = "PUBLICITE,PROMOTIONS,   IMPRESSION, REPRODUCTION, RELIURE", ArticleId = "2"},
        new Paragraphe {Id = "22", Designation = "TRANSPORTS ET DEPLACEMENTS", ArticleId = "2"},
        new Paragraphe {Id = "23", Designation = "FORMATION", ArticleId = "2"},
        new Paragraphe {Id = "24", Designation = "LOCATIONS MOBILIERES ET IMMOBILIERES", ArticleId = "2"},
        new Paragraphe {Id = "25", Designation = "ENTRETIENS SUR BIENS MOBILIERS ET IMMOBILIERS", ArticleId = "2"},
        new Paragraphe {Id = "26", Designation = "CHARGES FINANCIERES", ArticleId = "2"},
        new Paragraphe {Id = "27", Designation = "FETES ET CEREMONIES", ArticleId = "2"},
        new Paragraphe {Id = "39", Designation = "AUTRES BIENS DE CONSOMMATION ET PETIT MATERIEL", ArticleId = "3"},
        new Paragraphe {Id = "29", Designation = "SERVICES ET CHARGES DIVERS", ArticleId = "2"},
        new Paragraphe {Id = "31", Designation = "PRODUITS CHIMIQUES ET FOURNITUR ENERGETIQUE", ArticleId = "3"},
        new Paragraphe {Id = "32", Designation = "PRODUITS DE SUBSISTANCE", ArticleId = "3"},
        new Paragraphe {Id = "33", Designation = "TEXTILE ET HABILLEMENT", ArticleId = "3"},
        new Paragraphe {Id = "47", Designation = "VOIES, RESEAUX ET OUVRAGES", ArticleId = "4"},
        new Paragraphe {Id = "49", Designation = "AUTRES IMMOBILISATIONS CORPORELLES", ArticleId = "4"},
        new Paragraphe {Id = "40", Designation = "MOBILIER, MATERIEL ET OUTILLAGE", ArticleId = "4"},
        new Paragraphe {Id = "59", Designation = "AUTRES IMMOBILISATIONS CORPORELLES", ArticleId = "5"},
        new Paragraphe {Id = "41", Designation = "MATERIEL DE TRANSPORT", ArticleId = "4"},
        new Paragraphe {Id = "42", Designation = "COLLECTIONS, OEUVRES D'ART", ArticleId = "4"},
        new Paragraphe {Id = "43", Designation = "TERRAINS", ArticleId = "4"},
        new Paragraphe {Id = "44", Designation = "BOIS, FORETS, PLANTATIONS", ArticleId = "4"},
        new Paragraphe {Id = "45", Designation = "LITTORAL, ETANGS ET LACS", ArticleId = "4"},
        new Paragraphe {Id = "46", Designation = "BATIMENTS", ArticleId = "4"},
        new Paragraphe {Id = "60", Designation = "PRETS ET AVANCES", ArticleId = "6"},
        new Paragraphe {Id = "61", Designation = "PRISES DE PARTICIPATION", ArticleId = "6"},
        new Paragraphe {Id = "62", Designation = "PLACEMENT", ArticleId = "6"},
        new Paragraphe {Id = "70", Designation = "SUBVENTIONS D'EXPLOITATION", ArticleId = "7"},
        new Paragraphe {Id = "71", Designation = "SUBVENTIONS EN CAPITAL", ArticleId = "7"},
        new Paragraphe {Id = "80", Designation = "DETTE PUBLIQUE INTERNE", ArticleId = "8"},
        new Paragraphe {Id = "81", Designation = "DETTE PUBLIQUE EXTERNE", ArticleId = "8"},
        new Paragraphe {Id = "82", Designation = "DETTE RESULTANT DE MISE EN JEU DE GARANTIES", ArticleId = "8"},
        new Paragraphe {Id = "90", Designation = "SERVICE D'INTELLIGENCE ET DE POLICE", ArticleId = "9"},
        new Paragraphe {Id = "91", Designation = "AUTRES DEPENSES NON VENTILEES PAR NATURE", ArticleId = "9"},
        new Paragraphe {Id = "92", Designation = "DETTE VIAGERE", ArticleId = "9"},
        new Paragraphe {Id = "14", Designation = "INDEMNITES ET PRIMES DIVERSES", ArticleId = "1"},
        new Paragraphe {Id = "16", Designation = "BONI", ArticleId = "1"},
        new Paragraphe {Id = "17", Designation = "PROTECTION SOCIALE", ArticleId = "1"},
        new Paragraphe {Id = "19", Designation = "TAXE SUR LA MASSE SALARIALE", ArticleId = "1"},
        new Paragraphe {Id = "20", Designation = "SERVICE DE BASE", ArticleId = "2"},
        new Paragraphe {Id = "30", Designation = "ACHATS DE FOURNITURES ET PETIT MATERIEL", ArticleId = "3"},
        new Paragraphe {Id = "50", Designation = "IMMOBILISATIONS INCORPORELLES", ArticleId = "5"},
        new Paragraphe {Id = "72", Designation = "QUOTES-PARTS ET CONTRIBUTIONS", ArticleId = "7"},
        new Paragraphe {Id = "73", Designation = "ALLOCATION", ArticleId = "7"},
        new Paragraphe {Id = "74", Designation = "INDEMNISATIONS POUR DOMAGE ET PREJUDICES", ArticleId = "7"},
        new Paragraphe {Id = "93", Designation = "DEPENSES STRATEGIQUES", ArticleId = "9"},
        new Paragraphe {Id = "94", Designation = "DEPENSES EXCEPTIONNELLES", ArticleId = "9"},

        };

            try
            {
                // The entities are only tracked until SaveChangesAsync sends the whole batch.
                // Under a relational provider's default transaction, a failure on any row means
                // none of the 50 are saved.
                await _context.Paragraphes.AddRangeAsync(paragraphes);
                await _context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                // Logging instead of rethrowing lets startup continue with an empty table. A
                // second run will try the full insert again, because the emptiness check still
                // passes.
                _logger.LogError(ex, "Une erreur s'est produite lors de la mise à jour de la table 'Paragraphes'.");
            }
        }
    }
}
