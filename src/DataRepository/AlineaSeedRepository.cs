/*
 * Fills the Alineas table with a fixed set of budget line entries, but only when the table holds
 * no rows at all. SeedAlineas first asks the database whether any Alinea exists and returns after
 * a log message if one does. Otherwise it builds the whole list in memory, hands it to the EF Core
 * change tracker with AddRangeAsync, and writes it in a single SaveChangesAsync call. The class
 * keeps no state of its own beyond the injected context and logger, so repeated calls rely
 * entirely on the emptiness check to avoid inserting the same keys twice.
 */
using MyApi.IDataRepository;
using MyApi.Data;
using MyApi.Models;
using Microsoft.EntityFrameworkCore;

namespace MyApi.DataRepository
{
    /// <summary>
    /// Implements IAlineaSeedRepository with one operation, SeedAlineas; callers get no result
    /// value, only a Task that completes once the seed has been written, skipped or has failed and
    /// been logged.
    /// </summary>
    public class AlineaSeedRepository : IAlineaSeedRepository
    {
        /// <summary>
        /// Database context used both for the emptiness check and for the insert; the same instance
        /// tracks the new entities between AddRangeAsync and SaveChangesAsync, so both calls must
        /// go through this one context for the save to see them.
        /// </summary>
        private readonly AppDbContext _context;
        /// <summary>
        /// Typed logger whose category is this repository; it receives an information entry when
        /// seeding is skipped and an error entry, with the exception, when the write fails.
        /// </summary>
        private readonly ILogger<AlineaSeedRepository> _logger;

        /// <summary>
        /// Both dependencies come from the caller, normally the dependency injection container; the
        /// repository only stores them and never disposes the context, so its lifetime stays with
        /// whoever created it.
        /// </summary>
        public AlineaSeedRepository(AppDbContext context, ILogger<AlineaSeedRepository> logger)
        {
            // Stored without a null check; a null context would surface later as a
            // NullReferenceException on the first query in SeedAlineas, not here.
            _context = context;
            // Also stored unchecked; a null logger would only fail once one of the log calls is
            // reached.
            _logger = logger;
        }

        /// <summary>
        /// Safe to call more than once: after the first successful run the table is non-empty and
        /// every later call ends at the early return. Failures of the existence query are not
        /// caught here and propagate to the caller, while failures while adding or saving are
        /// caught, logged and swallowed, so the returned Task then completes normally and the
        /// caller cannot tell a failed seed from a successful one.
        /// </summary>
        public async Task SeedAlineas()
        {
            // AnyAsync translates to an existence query and stops at the first row found, so it
            // costs the same whether the table holds one row or thousands. The check is
            // all-or-nothing: a table containing even a single Alinea, whatever its Id, makes the
            // method skip the entire list, so entries missing from a partly filled table are never
            // added by this method.
            if (await _context.Alineas.AnyAsync())
            {
                // Logged at information level because finding existing data is the normal outcome
                // on every run after the first.
                _logger.LogInformation("La table 'Alineas' est déjà remplie.");
                // Leaves without touching the change tracker, so nothing from this method is
                // pending on the context when it returns.
                return;
            }

            // Each entry carries a three-character string Id, a designation and a ParagrapheId; in
            // every entry of this list the ParagrapheId equals the first two characters of the Id,
            // for example Id 221 sits under 22 and Id 949 under 94. The Ids are distinct
            // throughout, which matters because EF Core refuses to track two entities with the
            // same key and would throw from AddRangeAsync. The list is not in Id order, and since
            // rows are later found by key that order has no effect on lookups. Because all Ids
            // have three digits, text ordering of these strings matches their numeric order, so
            // 199 sorts before 200 either way.
            var alineas = new List<Alinea>
            {
               
                new Alinea { Id = "220", Designation = "TRANS PORT DE PERSONNES, TITRE DE TRANSPORT", ParagrapheId = "22" },
                new Alinea { Id = "221", Designation = "DEPLACEMENT DE PERSONNES; FRAIS DE SEJOUR A L'INTERIEUR", ParagrapheId = "22" },
                 new Alinea { Id = "222", Designation = "DEPLACEMENT DE PERSONNES; FRAIS DE SEJOUR A L'EXTERIEUR", ParagrapheId = "22" },

                new Alinea { Id = "230", Designation = "VERSEMENT A DES ORGANISMES DE FORMATION A L'INTERIEUR DU PAY", ParagrapheId = "23" },
                new Alinea { Id = "231", Designation = "VERSEMENT A DES ORGANISMES DE FORMATION A L'EXTERIEUR DU PAY", ParagrapheId = "23" },
                new Alinea { Id = "232", Designation = "FRAIS DE COLLOQUE ET DE SEMINAIRES", ParagrapheId = "23" },
                
                new Alinea { Id = "240", Designation = "LOCATIONS D'IMMEUBLE", ParagrapheId = "24" },
                new Alinea { Id = "241", Designation = "LOCATION D'EQUIPEMENTS ET MATERIEL", ParagrapheId = "24" },
                
                new Alinea { Id = "250", Designation = "ENTRETIEN DE MOBILIER, MATERIEL ET OUTILLAGE", ParagrapheId = "25" },
                new Alinea { Id = "251", Designation = "ENTRETIEN DE MATERIEL DE TRANSPORT", ParagrapheId = "25" },
                new Alinea { Id = "252", Designation = "ENTRETIEN DE COLLECTION ET OUEVRE D'ART", ParagrapheId = "25" },
                new Alinea { Id = "253", Designation = "ENTRETIEN DE TERRAINS", ParagrapheId = "25" },
                new Alinea { Id = "254", Designation = "ENTRETIEN DE BOIS, FORETS ET PLANTATIONS", ParagrapheId = "25" },
                new Alinea { Id = "259", Designation = "ENTRETIEN D'AUTRES IMMOBILISATIONS CORPORELLES", ParagrapheId = "25" },
                
                new Alinea { Id = "260", Designation = "COMMISSIONS ET FRAIS", ParagrapheId = "26" },
                new Alinea { Id = "261", Designation = "PERTES SUR EMPRUNT ET ENGAGEMENT", ParagrapheId = "26" },
                new Alinea { Id = "262", Designation = "INTERET DE LA DETTE INTERNE", ParagrapheId = "26" },
                new Alinea { Id = "263", Designation = "INTERET DE LA DETTE EXTERNE", ParagrapheId = "26" },
                new Alinea { Id = "264", Designation = "FRAIS D'EMISSION DES EMPRUNTS ET BONS DU TRESOR", ParagrapheId = "26" },
                new Alinea { Id = "265", Designation = "VERSEMENT D'INTERET RESULTANT DE LA MISE EN JEU DE GARANTIES", ParagrapheId = "26" },
                new Alinea { Id = "269", Designation = "AUTRES CHARGES FINANCIERES", ParagrapheId = "26" },
                
                new Alinea { Id = "270", Designation = "FRAIS DE RECEPTIONS OFFICIELLES", ParagrapheId = "27" },
                new Alinea { Id = "271", Designation = "FETES ET CEREMONIES NATIONALES", ParagrapheId = "27" },
                new Alinea { Id = "279", Designation = "AUTRES FRAIS DE RECEPTION ET MANIFESTATIONS", ParagrapheId = "27" },
                
                new Alinea { Id = "290", Designation = "PRESTATIONS DE SERVICES A DES TIERS", ParagrapheId = "29" },
                new Alinea { Id = "291", Designation = "REMUNERATIONS D'INTERMEDIAIRES ET HONORAIRES", ParagrapheId = "29" },
                new Alinea { Id = "292", Designation = "CHARGES DIVERSES", ParagrapheId = "29" },
                new Alinea { Id = "299", Designation = "DEPENSES DE SERVICE SUR PETITE CAISSE A VENTILER", ParagrapheId = "29" },
                
                new Alinea { Id = "310", Designation = "FERTILISANTS, ENGRAIS, PLANTS ET SEMENCES", ParagrapheId = "31" },
                new Alinea { Id = "311", Designation = "INSECTICIDES, DESINFECTANTS, AUTRES ELEMENTS ET PRODUITS CHI", ParagrapheId = "31" },
                new Alinea { Id = "319", Designation = "AUTRES PRODUITS CHIMIQUES ET FOURNITURES ENERGETIQUES", ParagrapheId = "31" },
                
                new Alinea { Id = "320", Designation = "ALIMENTATION DES PERSONNES", ParagrapheId = "32" },
                new Alinea { Id = "321", Designation = "ALIMENTATION DES ANIMAUX", ParagrapheId = "32" },
                new Alinea {Id = "328", Designation = "", ParagrapheId = "32" },
                new Alinea { Id = "329", Designation = "ARTICLES ET PRODUITS DIVERS", ParagrapheId = "32" },
                
                new Alinea { Id = "330", Designation = "HABILLEMENT, CHAUSSURES ET ACCESSOIRES DE TRAVAIL", ParagrapheId = "33" },
                new Alinea { Id = "339", Designation = "AUTRES FOURNITURES TEXTILES", ParagrapheId = "33" },

                new Alinea { Id = "410", Designation = "MATERIEL DE TRANSPORT ROUTIER", ParagrapheId = "41" },

                new Alinea { Id = "420", Designation = "OEUVRES ET OBJETS D'ART", ParagrapheId = "42" },
                new Alinea { Id = "421", Designation = "FONDS DES BIBLIOTHEQUES ET DES MUSEES", ParagrapheId = "42" },
                new Alinea { Id = "429", Designation = "AUTRES COLLECTIONS ET OEUVRES D'ART", ParagrapheId = "42" },
                
                new Alinea { Id = "430", Designation = "TERRAINS A BATIR", ParagrapheId = "43" },
                new Alinea { Id = "431", Designation = "TERRAINS DE VOIRIE", ParagrapheId = "43" },
                new Alinea { Id = "432", Designation = "JARDINS, ESPACES VERTS, PLACES PUBLIQUES", ParagrapheId = "43" },
                new Alinea { Id = "433", Designation = "CIMETIERES", ParagrapheId = "43" },

                new Alinea { Id = "440", Designation = "BOIS ET FORETS", ParagrapheId = "44" },
                new Alinea { Id = "441", Designation = "PLANTATIONS", ParagrapheId = "44" },
                
                new Alinea { Id = "450", Designation = "LITTORAL, ETANGS ET LACS", ParagrapheId = "45" },
                new Alinea { Id = "451", Designation = "ETANGS ET LACS", ParagrapheId = "45" },
                new Alinea { Id = "452", Designation = "ACQUISITION D'EMBARCATIONS", ParagrapheId = "45" },
                new Alinea { Id = "453", Designation = "ACQUISITION D'AVIONS", ParagrapheId = "45" },
                new Alinea { Id = "454", Designation = "ACQUISITION DE TRAINS", ParagrapheId = "45" },
                new Alinea { Id = "459", Designation = "ACQUISITION D'EQUIPEMENTS DE TRANSPORT DIVERS", ParagrapheId = "45" },

                new Alinea { Id = "460", Designation = "BATIMENTS ADMINISTRATIFS", ParagrapheId = "46" },
                new Alinea { Id = "461", Designation = "BATIMENTS SCOLAIRES, UNIVERSITAIRES, CULTURELS ET SPORTIFS", ParagrapheId = "46" },
                new Alinea { Id = "469", Designation = "AUTRES BATIMENTS", ParagrapheId = "46" },
                  new Alinea
                {
                    Id = "173",
                    Designation = "PROTECT.SOC./MEMBRES ET PERSONNEL CORPS.DIPL. ET CONSULAIRE",
                    ParagrapheId = "17"
                },
                 new Alinea { Id = "390", Designation = "AUTRES BIENS DE CONSOMMATION ET PETIT MATERIEL", ParagrapheId = "39" },
                new Alinea { Id = "409", Designation = "AUTRE MOBILIER, MATERIEL ET OUTILLAGE", ParagrapheId = "40" },
                new Alinea { Id = "722", Designation = "AUTRES QUOTES-PARTS ET CONTRIBUTIONS", ParagrapheId = "72" },
                new Alinea { Id = "110", Designation = "REMUNERATION PRINCIPALE / PERSONNEL DE CARRIERE", ParagrapheId = "11" },
                new Alinea { Id = "117", Designation = "REMUNERATIONS PRINCIPALES / PERSONNEL STAGIAIRE ET ASSIMILES", ParagrapheId = "11" },

                new Alinea { Id = "140", Designation = "PERSONNEL DE CARRIERE", ParagrapheId = "14" },
                new Alinea { Id = "141", Designation = "PRESIDENT DE LA REPUBLIQUE ET ELUS DU CORPS LEGISLATIF", ParagrapheId = "14" },
                new Alinea { Id = "142", Designation = "GRANDS COMMIS DE L'ETAT", ParagrapheId = "14" },
                new Alinea { Id = "143", Designation = "MEMBRES ET PERSONNEL DU CORPS DIPLOMATIQUE ET CONSULAIRE", ParagrapheId = "14" },
                new Alinea { Id = "145", Designation = "PERSONNEL VACATAIRE", ParagrapheId = "14" },
                new Alinea { Id = "147", Designation = "PERSONNEL STAGIAIRE ET ASSIMILE", ParagrapheId = "14" },
                new Alinea { Id = "149", Designation = "AUTRES PERSONNELS", ParagrapheId = "14" },

                new Alinea { Id = "160", Designation = "BONI/PERSONNEL DE CARRIERE", ParagrapheId = "16" },
                new Alinea { Id = "161", Designation = "BONI/PRESIDENT DE LA REPUBLIQUE ET ELUS DU CORPS LEGISLATIF", ParagrapheId = "16" },
                new Alinea { Id = "162", Designation = "BONI/GRANDS COMMIS DE L'ETAT", ParagrapheId = "16" },
                new Alinea { Id = "163", Designation = "BONI/MBRES ET PERSONNEL DU COPRS DIPLOMATIQUE ET CONSULAIRE", ParagrapheId = "16" },
                new Alinea { Id = "164", Designation = "BONI/PERSONNEL CONTRACTUEL", ParagrapheId = "16" },
                new Alinea { Id = "165", Designation = "BONI/PERSONNEL VACATAIRE", ParagrapheId = "16" },
                new Alinea { Id = "166", Designation = "BONI/PERSONNEL JOURNALIER", ParagrapheId = "16" },
                new Alinea { Id = "167", Designation = "BONI/PERSONNEL STAGIAIRE ET ASSIMILE", ParagrapheId = "16" },
                new Alinea { Id = "169", Designation = "BONI/AUTRES PERSONNELS", ParagrapheId = "16" },

                new Alinea { Id = "170", Designation = "PROTECTION SOCIALE/PERSONNEL DE CARRIERE", ParagrapheId = "17" },
                new Alinea { Id = "171", Designation = "PROTECT. SOC/PRESIDENT DE LA REP. ET ÉLUS DU CORPS LEGISLAT.", ParagrapheId = "17" },
                new Alinea { Id = "172", Designation = "PROTECTION SOCIALE/GRANDS COMMIS DE L'ETAT", ParagrapheId = "17" },
                new Alinea { Id = "174", Designation = "PROTECTION SOCIALE/ PERSONNEL CONTRACTUEL", ParagrapheId = "17" },
                new Alinea { Id = "175", Designation = "PROTECTION SOCIALE/ PERSONNEL VACATAIRE", ParagrapheId = "17" },
                new Alinea { Id = "176", Designation = "PROTECTION SOCIALE/ PERSONNEL JOURNALIER", ParagrapheId = "17" },
                new Alinea { Id = "177", Designation = "PROTECTION SOCIALE/PERSONNEL STAGIAIRE ET ASSIMILE", ParagrapheId = "17" },
                new Alinea { Id = "179", Designation = "PROTECTION SOCAIALE/ AUTRES PERONNELS", ParagrapheId = "17" },

                new Alinea { Id = "190", Designation = "PERSONNEL DE CARRIERE", ParagrapheId = "19" },
                new Alinea { Id = "191", Designation = "PRESIDENT DE LA REPUBLIQUE ET ELUS DU CORPS LEGISLATIF", ParagrapheId = "19" },
                new Alinea { Id = "192", Designation = "GRANDS COMMIS DE L'ETAT", ParagrapheId = "19" },
                new Alinea { Id = "193", Designation = "MEMBRES ET PERSONNEL DU CORPS DIPLOMATIQUE ET CONSULAIRE", ParagrapheId = "19" },
                new Alinea { Id = "194", Designation = "PERSONNEL CONTRACTUEL", ParagrapheId = "19" },
                new Alinea { Id = "195", Designation = "PERSONNEL VACATAIRE", ParagrapheId = "19" },
                new Alinea { Id = "196", Designation = "PERSONNEL JOURNALIER", ParagrapheId = "19" },
                new Alinea { Id = "197", Designation = "PERSONNEL STAGIAIRE ET ASSIMILE", ParagrapheId = "19" },

                new Alinea { Id = "200", Designation = "FRAIS DE TELECOMMUNICATION", ParagrapheId = "20" },
                new Alinea { Id = "201", Designation = "POSTE ET CORRESPONDANCE", ParagrapheId = "20" },
                new Alinea { Id = "202", Designation = "FOURNITURE D'EAU", ParagrapheId = "20" },
                new Alinea { Id = "203", Designation = "FOURNTURE D'ENERGIE ELECTRIQUE", ParagrapheId = "20" },

                new Alinea { Id = "223", Designation = "TRANSPORT DE BIENS. FRETS ET TRANSPORTS ET DEMENAGEMENTS", ParagrapheId = "22" },
                new Alinea { Id = "224", Designation = "TRANSPORT DE BIENS. FRAIS DE VALISE DIPLOMATIQUE", ParagrapheId = "22" },
                new Alinea { Id = "229", Designation = "AUTRES FRAIS DE PERSONNES ET DE BIENS", ParagrapheId = "22" },

                new Alinea { Id = "239", Designation = "AUTRES FRAIS LIES A LA FORMATION", ParagrapheId = "23" },

                new Alinea { Id = "242", Designation = "LOCATIONS DE  MOYEN DE TRANSPORT", ParagrapheId = "24" },
                new Alinea { Id = "249", Designation = "LOCATIONS DIVERSES", ParagrapheId = "24" },

                new Alinea { Id = "255", Designation = "ENTRETIEN DU LITTORAL, DES ETANGS ET DES LACS", ParagrapheId = "25" },

                new Alinea { Id = "331", Designation = "AUTRES FOURNITURES TEXTILES", ParagrapheId = "33" },

                new Alinea { Id = "280", Designation = "ALLC. DE FONCT. AUX ORG. AUTONOMES A CARAC. ADM, CUL OU SC.", ParagrapheId = "28" },
                new Alinea { Id = "289", Designation = "AUTRES ALLC. DE FONC AUX ORG. AUT. A CARAC. ADM, CUL OU SC.", ParagrapheId = "28" },

                new Alinea { Id = "187", Designation = "TRAITEMENT EN NATURE / PERSONNEL STAGIAIRE ET ASSIMILE", ParagrapheId = "18" },
                new Alinea { Id = "186", Designation = "TRAITEMENT EN NATURE / PERSONNEL JOURNALIER", ParagrapheId = "18" },
                new Alinea { Id = "180", Designation = "TRAITEMENTS EN NATURE / PERSONNEL DE CARRIERE", ParagrapheId = "18" },
                new Alinea { Id = "189", Designation = "TRAITEMENT EN NAT. / AUTRES PERSONNELS", ParagrapheId = "18" },

                new Alinea { Id = "111", Designation = "PRESIDENT DE LA REPUBLIQUE ET ELUS DU CORPS LEGISLATIF", ParagrapheId = "11" },
                new Alinea { Id = "112", Designation = "REMUNERATIONS PRINCIPALES / GRAND COMMIS DE L'ETAT", ParagrapheId = "11" },
                new Alinea { Id = "114", Designation = "REMUNERATIONS PRINCIPALES / PERSONNEL CONTRACTUEL", ParagrapheId = "11" },
                new Alinea { Id = "115", Designation = "REMUNERATIONS PRINCIPALES / PERSONNEL VACATAIRE", ParagrapheId = "11" },
                new Alinea { Id = "116", Designation = "REMUNARATIONS PRINCIPALES / PERSONNEL JOURNALIER", ParagrapheId = "11" },
                new Alinea { Id = "119", Designation = "REMUNERATIONS PRINCIPALES / AUTRES PERSONNELS", ParagrapheId = "11" },

                new Alinea { Id = "120", Designation = "INDEMNITES DE FONCTION/PERSONNEL DE CARRIERE", ParagrapheId = "12" },
                new Alinea { Id = "121", Designation = "INDEM/PRESIDENT DE LA REPUBLIQUE ET ELUS DU CORPS LEGISLATIF", ParagrapheId = "12" },
                new Alinea { Id = "122", Designation = "INDEMNITES DE FONCTION/GRANDS COMMIS DE L'ETAT", ParagrapheId = "12" },
                new Alinea { Id = "123", Designation = "INDEM/MBRES ET PERSONNEL DU CORPS DIPLOMATIQUE ET CONSULAIRE", ParagrapheId = "12" },

                new Alinea { Id = "130", Designation = "HS/PERSONNEL DE CARRIERE", ParagrapheId = "13" },
                new Alinea { Id = "133", Designation = "HS/PERSONNEL DU CORPS DIPLOMATIQUE ET CONSULAIRE", ParagrapheId = "13" },
                new Alinea { Id = "134", Designation = "HS/PERSONNEL CONTRACTUEL", ParagrapheId = "13" },
                new Alinea { Id = "135", Designation = "HS/PERSONNEL VACATAIRE", ParagrapheId = "13" },
                new Alinea { Id = "137", Designation = "HS/PERSONNEL STAGIARE ET ASSIMILE", ParagrapheId = "13" },
                new Alinea { Id = "139", Designation = "HS/AUTRES PERSONNELS", ParagrapheId = "13" },

                new Alinea { Id = "210", Designation = "PUBLICITE, PROMOTION, PROPAGANDE ET RELATION PUBLIQUE", ParagrapheId = "21" },
                new Alinea { Id = "211", Designation = "IMPRESSION, REPRODUCTION ET RELIURES", ParagrapheId = "21" },

                new Alinea { Id = "256", Designation = "ENTRETIEN DE BATIMENT", ParagrapheId = "25" },
                new Alinea { Id = "257", Designation = "ENTRETIEN DES VOIES, RESEAUX ET OUVRAGES", ParagrapheId = "25" },

                new Alinea { Id = "312", Designation = "CARBURANTS ET LUBRIFIANTS", ParagrapheId = "31" },
                new Alinea { Id = "313", Designation = "COMBUSTIBLES", ParagrapheId = "31" },

                new Alinea { Id = "399", Designation = "DEPENSES DE BIENS DE CONSOM ET PETIT MATERIEL SUR PETITE CAI", ParagrapheId = "39" },
                new Alinea { Id = "300", Designation = "FOURNITURES ET PETIT MATERIEL DE BUREAU", ParagrapheId = "30" },
                new Alinea { Id = "301", Designation = "FOURNIT ET MATERIEL EDUCATIFS, RECREATIFS, CULTURELS ET SPO", ParagrapheId = "30" },
                new Alinea { Id = "302", Designation = "FOURNITURES ET PETIT MATERIEL SANITAIRE", ParagrapheId = "30" },
                new Alinea { Id = "303", Designation = "FOURNIT ET OUTILS MEDICAUX, CHIRURGICAUX, PHARM ET VETERINA", ParagrapheId = "30" },
                new Alinea { Id = "304", Designation = "FOURNIT DE PIECES ET ACCESSOIRES POUR MATERIEL DE TRANSPORT", ParagrapheId = "30" },
                new Alinea { Id = "305", Designation = "FOURN DE PIECES ET ACCES. D'OUTIL TECHNIQ, ELECT, MECAN & IN", ParagrapheId = "30" },
                new Alinea { Id = "306", Designation = "FOURNITURES ET MATERIAUX DE CONSTRUCTION", ParagrapheId = "30" },
                new Alinea { Id = "307", Designation = "FOURN DE PRODUITS D'ENTR, OUTILS ET INSTR MENAGERS ET DE NET", ParagrapheId = "30" },
                new Alinea { Id = "308", Designation = "FOURNITURES DE DOCUMENTATION PROFESSIONNELLE", ParagrapheId = "30" },
                new Alinea { Id = "309", Designation = "AUTRES FOURNITURES ET PETIT MATERIEL", ParagrapheId = "30" },

                new Alinea { Id = "411", Designation = "MATERIEL DE TRANSPORT FERROVIAIRE", ParagrapheId = "41" },
                new Alinea { Id = "412", Designation = "MATERIEL DE TRANSPORT FLUVIAL ET MARITIME", ParagrapheId = "41" },
                new Alinea { Id = "413", Designation = "MATERIEL DE TRANSPORT AERIEN", ParagrapheId = "41" },
                new Alinea { Id = "419", Designation = "AUTRE MATERIEL DE TRANSPORT", ParagrapheId = "41" },

                new Alinea { Id = "434", Designation = "CARRIERES, MINES", ParagrapheId = "43" },
                new Alinea { Id = "435", Designation = "PROPRIETES AGRICOLES", ParagrapheId = "43" },
                new Alinea { Id = "439", Designation = "TERRAINS DESTINES A D'AUTRES USAGES", ParagrapheId = "43" },

                new Alinea { Id = "462", Designation = "LOGEMENTS SOCIAUX", ParagrapheId = "46" },
                new Alinea { Id = "463", Designation = "RESIDENCES DE FONCTION", ParagrapheId = "46" },
                new Alinea { Id = "464", Designation = "HALLES ET MARCHES", ParagrapheId = "46" },

                new Alinea { Id = "470", Designation = "ROUTES, PONTS, PORTS ET AEROPORTS", ParagrapheId = "47" },
                new Alinea { Id = "472", Designation = "RESEAUX ET OUVRAGES D'ELECTRIFICATION", ParagrapheId = "47" },
                new Alinea { Id = "473", Designation = "RESEAUX ET OUVRAGES DE TELECOMMUNICATIONS", ParagrapheId = "47" },
                new Alinea { Id = "479", Designation = "AUTRES VOIES, RESEAUX ET OUVRAGES", ParagrapheId = "47" },

                new Alinea { Id = "490", Designation = "ANIMAUX VIVANTS", ParagrapheId = "49" },
                new Alinea { Id = "499", Designation = "AUTRES BIENS CORPORELS", ParagrapheId = "49" },

                new Alinea { Id = "400", Designation = "MOBILIER ET MATERIEL DE BUREAU", ParagrapheId = "40" },
                new Alinea { Id = "401", Designation = "MATERIEL MECANOGRAPHIQUE, INFORMATIQUE ET TELEMATIQUE", ParagrapheId = "40" },
                new Alinea { Id = "402", Designation = "MOBILIER ET MATERIEL EDUCATIFS, RECREATIFS, CULTURELS ET SPO", ParagrapheId = "40" },
                new Alinea { Id = "403", Designation = "MOBILIER ET MATERIEL SANITAIRE", ParagrapheId = "40" },
                new Alinea { Id = "404", Designation = "MOBILIER ET MATERIEL MEDICAUX, CHIRURGICAUX ET PARAMEDICAUX", ParagrapheId = "40" },
                new Alinea { Id = "405", Designation = "MOBILIER ET MATERIEL ELECTROMENAGER", ParagrapheId = "40" },
                new Alinea { Id = "406", Designation = "MATERIEL ET OUTILLAGE TECHNIQUE, ELECTRIQUE ET MECANIQUE", ParagrapheId = "40" },
                new Alinea { Id = "407", Designation = "MATERIEL D'INCENDIE, DE POLICE ET DE DEFENSE", ParagrapheId = "40" },
                new Alinea { Id = "408", Designation = "MATERIEL DE TELECOMMUNICATIONS", ParagrapheId = "40" },

                new Alinea { Id = "219", Designation = "AUTRES DEPENSES DE PUBLICITE ET DE PROMOTION", ParagrapheId = "21" },

                new Alinea { Id = "500", Designation = "FRAIS DE RECHERCHE ET DE DEVELOPPEMENT", ParagrapheId = "50" },
                new Alinea { Id = "501", Designation = "CONCESSIONS, BREVETS, LICENSES, MARQUES, PROCEDES, DRT  ET V", ParagrapheId = "50" },
                new Alinea { Id = "502", Designation = "ACQUISITION DE LOGICIEL", ParagrapheId = "50" },
                new Alinea { Id = "590", Designation = "ACQUISITION DE DIVERSES IMMOBILISATIONS INCORPORELLES", ParagrapheId = "59" },

                new Alinea { Id = "600", Designation = "PRETS ET AVANCES AUX COMPTES SPECIAUX DU TRESOR ET BUDGET AN", ParagrapheId = "60" },
                new Alinea { Id = "601", Designation = "PRETS ET AVANCES AUX COLLECTIVITES TERRITORIALES", ParagrapheId = "60" },
                new Alinea { Id = "602", Designation = "PRETS & AVANCES AUX ORG. AUTON. A CARACT. AD. CULTUR. & SCI", ParagrapheId = "60" },
                new Alinea { Id = "603", Designation = "PRETS & AVANCES AUX ENTREPRISES PUBLIQUES & ENTREP MIXTE", ParagrapheId = "60" },
                new Alinea { Id = "604", Designation = "PRETS & AVANCES A DES INSTITUTIONS FINANCIERES PUBLIQUES", ParagrapheId = "60" },
                new Alinea { Id = "605", Designation = "PRETS & AVANCES A DES INSTITUTIONS FINANCIERES PRIVEES", ParagrapheId = "60" },
                new Alinea { Id = "606", Designation = "PRETS A DES ENTREPRISES INDUSTRIELLES ET COMMERCIALES", ParagrapheId = "60" },
                new Alinea { Id = "607", Designation = "PRETS & AVANCES A L'EXTERIEUR", ParagrapheId = "60" },
                new Alinea { Id = "609", Designation = "AUTRES PRETS ET AVANCES", ParagrapheId = "60" },

                new Alinea { Id = "613", Designation = "PRISES DE PARTICIP. DS DES ENTREPRISES PUB. & ENTREP. MIXTES", ParagrapheId = "61" },
                new Alinea { Id = "614", Designation = "PRISES DE PARTICIP. DS DES INSTITUTIONS FINANCIERES PUBLIQUE", ParagrapheId = "61" },
                new Alinea { Id = "615", Designation = "PRISES DE PARTICIP. DS DES INSTITUTIONS FINANCIERES PRIVEES", ParagrapheId = "61" },
                new Alinea { Id = "616", Designation = "PRISES DE PARTICIP. DS DES ENTREPRISES INDUSTRIELLES & COMM.", ParagrapheId = "61" },
                new Alinea { Id = "617", Designation = "PRISE DE PARTICIPATION A L'EXTERIEUR", ParagrapheId = "61" },
                new Alinea { Id = "619", Designation = "AUTRES PRISES DE PARTICIPATION", ParagrapheId = "61" },

                new Alinea { Id = "620", Designation = "PLACEMENTS INTERIEURS", ParagrapheId = "62" },
                new Alinea { Id = "621", Designation = "PLACEMENTS A L'ETRANGER", ParagrapheId = "62" },

                new Alinea { Id = "700", Designation = "SUBV. D'EXPL. AUX COMPTES SPECIAUX DU TRESOR & BUDGET ANNEXE", ParagrapheId = "70" },
                new Alinea { Id = "701", Designation = "SUBVENTIONS D'EXPLOITATION AUX COLLECTIVITES TERRITORIALES", ParagrapheId = "70" },
                new Alinea { Id = "702", Designation = "SUBV. D'EXPL. AUX ORGAN. AUTONOME A CARACT. ADM. CULT & SCIE", ParagrapheId = "70" },
                new Alinea { Id = "703", Designation = "SUBVENTION D'EXPLOITATION AUX ENTR PUBL. & ENTR. MIXTES", ParagrapheId = "70" },
                new Alinea { Id = "704", Designation = "SUBVENTION D'EXPLOITATION AUX ENTR. FINACIERES PUBLIQUES", ParagrapheId = "70" },
                new Alinea { Id = "705", Designation = "SUBVENTION D'EXPLOITATION AUX ENTR. FINACIERES PRIVEES", ParagrapheId = "70" },
                new Alinea { Id = "706", Designation = "SUBVENTION D'EXPLOITATION AUX ENTR. INDUSTRIELLES & COMMERC", ParagrapheId = "70" },
                new Alinea { Id = "707", Designation = "SUBVENTION D'EXPLOITATION AUX INSTIT PRIVEES A BUT NON LUCRA", ParagrapheId = "70" },
                new Alinea { Id = "709", Designation = "SUBVENTION D'EXPLOITATION A D'AUTRES BENEFICIAIRES", ParagrapheId = "70" },

                new Alinea { Id = "710", Designation = "SUBV EN CAPITAL AUX COMPTE SPEC. DU TRESOR & BUDGET ANNNEXE", ParagrapheId = "71" },
                new Alinea { Id = "711", Designation = "SUBV EN CAPITAL AUX COLLECTIVITES TERRITORIALES", ParagrapheId = "71" },
                new Alinea { Id = "712", Designation = "SUBV EN CAPITAL AUX ORG. AUTONOMES A CARACT. ADM, CULT. & SC", ParagrapheId = "71" },
                new Alinea { Id = "713", Designation = "SUBV EN CAPITAL AUX  ENTREPRISE PUBL. & ENTREP. MIXTES", ParagrapheId = "71" },
                new Alinea { Id = "714", Designation = "SUBV EN CAPITAL AUX ENTREPRISE FINANCIERES PUBLIQUES", ParagrapheId = "71" },
                new Alinea { Id = "715", Designation = "SUBV EN CAPITAL AUX ENTREPRISE FINANCIERES PRIVEES", ParagrapheId = "71" },
                new Alinea { Id = "716", Designation = "SUBV EN CAPITAL AUX ENTREPRISE INDUSTRIELLES & COMMERCIALES", ParagrapheId = "71" },
                new Alinea { Id = "717", Designation = "SUBV EN CAPITAL AUX INSTITUTIONS PRIVEES A BUT NON LUCATIF", ParagrapheId = "71" },
                new Alinea { Id = "719", Designation = "SUBV EN CAPITAL A D'AUTRES BENEFICIAIRES", ParagrapheId = "71" },

                new Alinea { Id = "720", Designation = "QUOTES-PARTS ET CONTRIBUTIONS AUX INSTITUTIONS NATIONALES", ParagrapheId = "72" },
                new Alinea { Id = "721", Designation = "QUOTES-PARTS ET CONTRIB. AUX INSTIT. ETRANG. & INTERNATIONAL", ParagrapheId = "72" },

                new Alinea { Id = "730", Designation = "ALLOCATION D'ASSISTANCE SOCIALE ET DE SECOURS", ParagrapheId = "73" },
                new Alinea { Id = "731", Designation = "ALLOCATIONS AUX ELEVES ET AUX ETUDIANTS", ParagrapheId = "73" },
                new Alinea { Id = "739", Designation = "ALLOCATIONS DIVERSES ET EXCEPTIONNELLES", ParagrapheId = "73" },

                new Alinea { Id = "740", Designation = "INDEMNISATION DE PREJUDICES CAUSES PAR L'ETAT", ParagrapheId = "74" },
                new Alinea { Id = "741", Designation = "INDEMNISATION DE PREJUDICES SUBIS DU FAIT DE FONCTION", ParagrapheId = "74" },
                new Alinea { Id = "742", Designation = "INDEMNISATIONS DES DOMAGES RESULTANT D'UN CATACLYSME OU CYCL", ParagrapheId = "74" },
                new Alinea { Id = "749", Designation = "AUTRES INDEMNISATIONS", ParagrapheId = "74" },

                new Alinea { Id = "800", Designation = "AMORTISSEMENT DE LA DETTE ENVERS LA BANQUE CENTRALE", ParagrapheId = "80" },
                new Alinea { Id = "801", Designation = "AMORTISSEMENT DE LA DETTE ENVES LES AUTRES INSTIT. FINANCIER", ParagrapheId = "80" },
                new Alinea { Id = "802", Designation = "REMBOURSEMENT AUX SOUSCRIPTEURS DES BONS DU TRESOR", ParagrapheId = "80" },
                new Alinea { Id = "803", Designation = "REMBOURSEMENT AUX SOUSCRIPTEURS D'AUTRES OBLIGATIONS", ParagrapheId = "80" },
                new Alinea { Id = "809", Designation = "AMORTISSEMENT D'AUTRES DETTES INTERNES", ParagrapheId = "80" },

                new Alinea { Id = "810", Designation = "AMORTISSEMENT DE LA DETTE BILATERALE", ParagrapheId = "81" },
                new Alinea { Id = "811", Designation = "AMORTISSEMENT DE LA DETTE MULTILATERALE", ParagrapheId = "81" },
                new Alinea { Id = "812", Designation = "AMORTISSEMENT DE LA DETTE ENVERS LES INST. FINANCIERES PRIVE", ParagrapheId = "81" },
                new Alinea { Id = "819", Designation = "AMORTISSEMENT D'AUTRES DETTES EXTERNES", ParagrapheId = "81" },

                new Alinea { Id = "820", Designation = "AMORTISSEMENT DE LA DETTE RESULTANT DE MISE EN JEU DE GARANT", ParagrapheId = "82" },

                new Alinea { Id = "900", Designation = "DEPENSES D'INTELLIGENCE ET DE POLICE", ParagrapheId = "90" },
                new Alinea { Id = "910", Designation = "DEPENSES DE PROJETS NON VENTILEES PAR NATURE", ParagrapheId = "91" },
                new Alinea { Id = "919", Designation = "AUTRES DEPENSES NON VENTILEES PAR NATURE", ParagrapheId = "91" },

                new Alinea { Id = "920", Designation = "PENSIONS DE RETRAITE CIVILE", ParagrapheId = "92" },
                new Alinea { Id = "921", Designation = "PENSIONS DE RETRAITE MILITAIRE", ParagrapheId = "92" },

                new Alinea { Id = "930", Designation = "STOCKS STRATEGIQUES", ParagrapheId = "93" },
                new Alinea { Id = "939", Designation = "AUTRES DEPENSES STRATEGIQUES", ParagrapheId = "93" },

                new Alinea { Id = "940", Designation = "RESTITUTIONS DE PRODUITS ENCAISSES AU COURS D'ANNEES ANTERIE", ParagrapheId = "94" },
                new Alinea { Id = "949", Designation = "AUTRES DEPENSES STRATEGIQUES", ParagrapheId = "94" },
                new Alinea
                {
                    Id = "199",
                    Designation = "AUTRES PERSONNELS",
                    ParagrapheId = "19"
                },
                 
                 new Alinea
                {
                    Id = "204",
                    Designation = "FOURNITURE DE GAZ",
                    ParagrapheId = "20"
                },
                
                 new Alinea
                {
                    Id = "471",
                    Designation = "RESEAUX ET OUVRAGES HYDRAULIQUES",
                    ParagrapheId = "47"
                },
                
                 new Alinea
                {
                    Id = "729",
                    Designation = "AUTRES QUOTES-PARTS ET CONTRIBUTIONS",
                    ParagrapheId = "72"
                },
                
                 new Alinea
                {
                    Id = "113",
                    Designation = "REMU. PRINCIPALES /MEMBRES & PERSONNEL  CORPS DIPLO. & CONS.",
                    ParagrapheId = "11"
                },
                 new Alinea
                {
                    Id = "144",
                    Designation = "PERSONNEL CONTRACTUEL",
                    ParagrapheId = "14"
                },
                
                 new Alinea
                {
                    Id = "129",
                    Designation = "INDEMNITES DE FONCTION/AUTRES PERSONNELS",
                    ParagrapheId = "12"
                },
                
                 new Alinea
                {
                    Id = "181",
                    Designation = "TRAITEMENT EN NAT. / PRES. DE LA REP. ET ELUS DU PVR LEG.",
                    ParagrapheId = "18"
                },
                 new Alinea
                {
                    Id = "182",
                    Designation = "TRAITEMENT EN NAT. / GRANDS COMMIS DE L'ETAT",
                    ParagrapheId = "18"
                },
                
                new Alinea
                {
                    Id = "183",
                    Designation = "TRAITEMENT EN NAT. / MBRES ET PERS. DU CORPS DIPL. ET CONS.",
                    ParagrapheId = "18"
                },
                 new Alinea
                {
                    Id = "184",
                    Designation = "TRAITEMENT EN NAT. / PERSONNEL CONTRACTUEL",
                    ParagrapheId = "18"
                },
                new Alinea
                {
                    Id = "185",
                    Designation = "TRAITEMENT EN NAT. / PERSONNEL VACATAIRE",
                    ParagrapheId = "18"
                }
                
             
            };

            

            // Only the add and the save are guarded; building the list above cannot fail on
            // database grounds, and the existence query before it is deliberately left outside so
            // that a connection problem reaches the caller.
            try
            {
                    // AddRangeAsync only marks every entity in the list as Added in the change
                    // tracker; it writes nothing by itself and does not need a database round trip
                    // for string keys supplied by the code. A duplicate Id inside the list would
                    // fail here, before any SQL is sent, and land in the catch below.
                    await _context.Alineas.AddRangeAsync(alineas);
                // Sends all pending inserts in one call; with a relational provider EF Core wraps
                // SaveChangesAsync in a transaction when none is active, so if the database
                // rejects any row, for example for a constraint on ParagrapheId or a designation
                // longer than the column allows, none of the list is stored and the table stays
                // empty for the next attempt.
                await _context.SaveChangesAsync();
                
            }
            catch (Exception ex)
            {
                // The exception is logged with its details and not rethrown, so the method still
                // completes. If the save failed, the entities remain tracked as Added on this
                // context, so a later SaveChangesAsync on the same context would try to insert
                // them again alongside whatever else it saves.
                _logger.LogError(ex, "Une erreur s'est produite lors de la mise à jour de la table 'Alineas'.");
            }
        }
    }
}
