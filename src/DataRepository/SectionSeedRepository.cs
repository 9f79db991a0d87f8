/*
 * Seeds the Sections table with a built-in list of section records, each a string Id with a
 * Designation, but only when the table has no rows. The single method asks the database whether
 * any section exists; if none does, it builds the list in memory, stages every entry through the
 * context and writes them with one save. Results go to the logger, not the caller: a filled table
 * is logged at information level, and exceptions from staging or saving are logged as errors and
 * swallowed. Only the emptiness check sits outside that handling, so its failures reach the
 * caller.
 */
using Microsoft.EntityFrameworkCore;
using MyApi.DataRepository;
using MyApi.Data;
using MyApi.IDataRepository;
using MyApi.Models;

namespace MyApi.DataRepository
{
    /// <summary>
    /// Implements ISectionSeedRepository, so code written against that interface can start the
    /// seeding without depending on this type. The class keeps no state beyond the two references
    /// handed to its constructor. It never disposes the context, so the context's lifetime belongs
    /// to whoever created it. After one call has inserted the rows, a second call on the same
    /// database finds rows, logs and returns without writing anything.
    /// </summary>
    public class SectionSeedRepository : ISectionSeedRepository
    {
        /// <summary>
        /// Database context through which the Sections set is queried, staged and saved. Being
        /// public and readonly, outside code can read it and call into it, but only the constructor
        /// assigns it. Entities staged through it stay tracked by this same instance. After a
        /// failed save they remain in the Added state, so a later SaveChangesAsync on the same
        /// instance would try to insert them again.
        /// </summary>
        public readonly AppDbContext _context;

        /// <summary>
        /// Typed logger whose category is the full name of SectionSeedRepository, so logging
        /// configuration keyed on that name decides whether the information and error entries
        /// written by SeedSections appear at all. Like the context, it is public, readonly and
        /// assigned only in the constructor.
        /// </summary>
        public readonly ILogger<SectionSeedRepository> _logger;

        /// <summary>
        /// Takes both collaborators as parameters, which fits constructor injection. No argument is
        /// checked for null. A null context is stored as is and fails on the first access to
        /// Sections in SeedSections. That access lies outside the try block, so the
        /// NullReferenceException propagates to the caller instead of being logged.
        /// </summary>
        public SectionSeedRepository(AppDbContext context, ILogger<SectionSeedRepository> logger)
        {
            // Stored once here; every database call in SeedSections, the existence check, the
            // staging and the save, goes through this one instance.
            _context = context;
            // Used only for reporting. SeedSections returns a plain Task with no status, so these
            // log entries are the only record of whether seeding ran, was skipped or failed.
            _logger = logger;
        }

        /// <summary>
        /// Inserts the built-in sections only into an empty table, and the decision is all or
        /// nothing, not per row. Example: on a fresh database AnyAsync returns false, the list is
        /// staged and saved, and each Id and Designation pair becomes a row; on the next call
        /// AnyAsync returns true and nothing is written. Entries appended to the list later
        /// therefore never reach a database that already holds any section, even a single row
        /// created by other means. Designations repeat across Ids, such as BUREAU DU MINISTRE under
        /// 1217111 and 1413111, so only Id tells rows apart.
        /// </summary>
        public async Task SeedSections()
        {
            // Check if the Section table is already filled
            if (await _context.Sections.AnyAsync())
            { 
                // Reached when AnyAsync finds at least one row. AnyAsync is translated into an
                // existence query rather than loading rows. Because the check runs before the try
                // block, an exception from it, such as an unreachable database, propagates to the
                // caller instead of being logged here.
                _logger.LogInformation("La table 'Sections' est déjà remplie.");
                // Returning here means the list below is never built and nothing is staged on the
                // context. The returned task completes successfully, the same outcome a caller
                // sees after a successful insert, so the log entry above is the only way to tell
                // the two apart.
                return; //If the table is already filled, exit the method
            }

            // List of initial sections
            var sections = new List<Section>
            {
                new Section { Id = "1215119", Designation = "COMMISSION NATIONALE DE PASSATION DES MARCHES" },
                new Section { Id = "1215121", Designation = "CONSEIL SUPERIEUR DE LA POLICE NATIONALE" },
                new Section { Id = "1216115", Designation = "ORGANISME DE SURVEILLANCE MORNE HOPITAL" },
                new Section { Id = "1216117", Designation = "SERVICE METROPOLITAIN DE COLLECTE DE RESIDUS SOLIDES" },
                new Section { Id = "1311115", Designation = "COMMISSION NATIONALE DE COOPERATION AVEC L'UNESCO" },
                new Section { Id = "1311117", Designation = "INSTITUT NATIONAL DE FORMATION PROFESSIONNELLE" },
                new Section { Id = "1311118", Designation = "OFFICE NATIONAL DE PARTENARIAT" },
                new Section { Id = "1312113", Designation = "INSTITUT DU BIEN-ETRE SOCIAL ET DE RECHERCHES" },
                new Section { Id = "1312114", Designation = "ENTREPRISE PUBLIQUE DE PROMOTION DE LOGEMENTS SOCIAUX" },
                new Section { Id = "1312115", Designation = "OFFICE NATIONAL DE LA MIGRATION" },
                new Section { Id = "1312117", Designation = "BUREAU DU SECRETAIRE D'ETAT AUX HANDICAPES" },
                new Section { Id = "1313114", Designation = "SUBVENTION AUX ORGANISMES PRIVES ET PUBLICS" },
                new Section { Id = "1412113", Designation = "ECOLE NATIONALE DES ARTS" },
                new Section { Id = "1412114", Designation = "INSTITUT DE SAUVEGARDE DU PATRIMOINE NATIONAL" },
                new Section { Id = "1412116", Designation = "MUSEE DU PANTHEON NATIONAL" },
                new Section { Id = "1412117", Designation = "BUREAU NATIONAL D'ETHONOLOGIE" },
                new Section { Id = "1412118", Designation = "BIBLIOTHEQUE NATIONALE D'HAITI" },
                new Section { Id = "1412119", Designation = "ARCHIVES NATIONALES" },
                new Section { Id = "1412123", Designation = "ACTIVITES CULTURELLES" },
                new Section { Id = "1412124", Designation = "DIRECTION NATIONALE DU LIVRE" },
                new Section { Id = "1412125", Designation = "BUREAU HAITIEN DU DROIT D'AUTEUR" },
                new Section { Id = "1111113", Designation = "CENTRE DE TECHNIQUES DE PLANIFICATION & D'ECONOMIE APPLIQUEE" },
                new Section { Id = "1111114", Designation = "CONSEIL NATIONAL DES COOPERATIVES" },
                new Section { Id = "1111115", Designation = "CENTRE NATIONAL DE L'INFORMATION GEO-SPATIALE" },
                new Section { Id = "1112117", Designation = "BUREAU DU SECRETAIRE D'ETAT AUX FINANCES" },
                new Section { Id = "1112119", Designation = "FONDS D'ASSISTANCE ECONOMIQUE ET SOCIAL" },
                new Section { Id = "1112121", Designation = "UNITE DE LUTTE CONTRE LA CORRUPTION" },
                new Section { Id = "1112122", Designation = "ECOLE NATIONALE D'ADMINISTRATION FINANCIERE" },
                new Section { Id = "1112127", Designation = "GESTION DES AUTOBUS DE L'ETAT" },
                new Section { Id = "1112128", Designation = "SUBV. D'EXPL. AUX COMPTES SPEC. DU TRESOR ET BUDGETS ANNEXES" },
                new Section { Id = "1113113", Designation = "ORGANISME DE DEV. DE LA VALLE DE L'ARTIBONITE" },
                new Section { Id = "1113114", Designation = "INSTITUT NATIONAL DE REFORME AGRAIRE" },
                new Section { Id = "1113116", Designation = "ORGANISME DE DEVELOPPEMENT DU NORD" },
                new Section { Id = "1113117", Designation = "INSTITUT NATIONAL DU CAFE D'HAITI" },
                new Section { Id = "1114115", Designation = "LABORATOIRE NATIONAL DU BATIMENT ET DES TRAVAUX PUBLICS" },
                new Section { Id = "1114116", Designation = "OFFICE NATIONAL DU CADASTRE" },
                new Section { Id = "1114117", Designation = "SERVICE MARITIME ET DE NAVIGATION" },
                new Section { Id = "1114118", Designation = "CONSEIL NATIONAL DES TELECOMMUNICATIONS" },
                new Section { Id = "1114119", Designation = "BUREAU DES MINES ET DE L'ENERGIE" },
                new Section { Id = "1114120", Designation = "FONDS D'ENTRETIEN ROUTIER" },
                new Section { Id = "1114121", Designation = "CENTRE NATIONAL DES EQUIPEMENTS" },
                new Section { Id = "1114122", Designation = "DIRECTION NATIONALE DE L'EAU POTABLE ET DE L'ASSAINISSEMENT" },
                new Section { Id = "1115113", Designation = "OFFICE DES POSTES D'HAITI" },
                new Section { Id = "1115115", Designation = "DIRECTION GENERALE DES ZONES FRANCHES" },
                new Section { Id = "1115116", Designation = "CENTRE DE FACILITATION DES INVESTISSEMENTS" },
                new Section { Id = "1117113", Designation = "ECOLE HOTELIERE" },
                new Section { Id = "1211117", Designation = "UNITE CENTRALE DE RENSEIGNEMENTS FINANCIERS" },
                new Section { Id = "1211118", Designation = "BUREAU DU SECRETAIRE D'ETAT A LA SECURITE PUBLIQUE" },
                new Section { Id = "1211119", Designation = "OFFICE NATIONAL D'IDENTIFICATION" },
                new Section { Id = "1211121", Designation = "ECOLE DE LA MAGISTRATURE" },
                new Section { Id = "1215122", Designation = "BUR. DE COORD. ET DE SUIVI DES ACCORDS CARICOM/OMC/ZLEA" },
                new Section { Id = "1412115", Designation = "THEATRE NATIONAL" },
                new Section { Id = "4311120", Designation = "CAMPUS HENRY CHRISTOPHE DE LIMONADE" },
                new Section { Id = "1513111", Designation = "SUBVENTION A L'EDH" },
                new Section { Id = "1513112", Designation = "SUBVENTION PRODUITS PETROLIERS" },
                new Section { Id = "1217113", Designation = "FORCES ARMEES D'HAITI" },
                new Section { Id = "1116113", Designation = "AGENCE NATIONALE DES AIRES PROTEGEES" },
                new Section { Id = "1116114", Designation = "SERVICE NATIONAL DE GESTION DES RESIDUS SOLIDES" },
                new Section { Id = "1114123", Designation = "AGENCE NATIONALE DE REGULATION DU SECTEUR ENERGETIQUE" },
                new Section { Id = "1215224", Designation = "AGENCE NATIONALE DE SECURITE" },
                new Section { Id = "1114223", Designation = "AUTORITE PORTUAIRE NATIONALE" },
                new Section { Id = "1413113", Designation = "TELEVISION NATIONALE D'HAITI" },
                new Section { Id = "1413114", Designation = "RADIO NATIONALE D'HAITI" },
                new Section { Id = "1113217", Designation = "INSTITUT NATIONAL DU CAFE HAITIEN (INCAH)" },
                new Section { Id = "1217111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1217112", Designation = "DIRECTION GENERALE" },
                new Section { Id = "1413111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1413213", Designation = "TELEVISION NATIONALE D'HAITI(TNH)" },
                new Section { Id = "1413214", Designation = "RADIO NATIONALE D'HAITI (RNH)" },
                new Section { Id = "1413112", Designation = "DIRECTION GENERALE" },
                new Section { Id = "1216118", Designation = "DIRECTION GENERALE DE LA PROTECTION CIVILE" },
                new Section { Id = "1211122", Designation = "COMMISSION NATIONALE D'ASSISTANCE LEGALE" },
                new Section { Id = "1313115", Designation = "CENTRE AMUBULANCIER NATIONAL" },
                new Section { Id = "1111111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1111112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1111213", Designation = "CENTRE DE TECHNI. DE PLANIF. ET D'ECONOMIE APPLIQUEE.(CTPEA)" },
                new Section { Id = "1111214", Designation = "CONSEIL NATIONAL DES COOPERATIVES (CNC)" },
                new Section { Id = "1112111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1112112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1112213", Designation = "INSTITUT HAITIEN DE STATISTIQUE ET D'INFORMATIQUE" },
                new Section { Id = "1112214", Designation = "DIRECTION GENERALE DU BUDGET" },
                new Section { Id = "1112215", Designation = "DIRECTION GENERALE DES IMPOTS" },
                new Section { Id = "1112216", Designation = "ADMINISTRATION GENERALE DES DOUANES" },
                new Section { Id = "1113111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1113112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1113213", Designation = "ORGANISME DE LA VALLEE DE L'ARTIBONITE" },
                new Section { Id = "1113214", Designation = "INSTITUT NATIONAL DE REFORME AGRAIRE" },
                new Section { Id = "1114111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1114112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1114213", Designation = "SERVICE NATIONAL D'EAU POTABLE" },
                new Section { Id = "1114214", Designation = "SERVICE DE GEODESIE,CARTOGRAPHIE ET TOPOGRAPHIE" },
                new Section { Id = "1114215", Designation = "LABORATOIRE NATIONAL DU BATIMENT ET DES TRAVAUX PUBLICS" },
                new Section { Id = "1114216", Designation = "OFFICE NATIONAL DU CADASTRE" },
                new Section { Id = "1114217", Designation = "SERVICES MARITIME ET DE NAVIGATION" },
                new Section { Id = "1114218", Designation = "CONSEIL NATIONAL TELECOMMUNICATION" },
                new Section { Id = "1114219", Designation = "BUREAU DES MINES ET DE L'ENERGIE" },
                new Section { Id = "1115111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1115112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1115213", Designation = "OFFICE DES POSTES" },
                new Section { Id = "1116111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1116112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1116213", Designation = "ORGANISME DE SURVEIL. & D'AMEN. MORNE L'HOPITAL" },
                new Section { Id = "1211111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1211112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1211213", Designation = "SECRETAIRERIE D'ETAT DE LA REFORME JUDICIAIRE" },
                new Section { Id = "1211214", Designation = "SECRETAIRERIE DE LA POLICE ET DE LA SEC. PUB." },
                new Section { Id = "1211215", Designation = "CONSEIL TECHNIQUE" },
                new Section { Id = "1211216", Designation = "POLICE NATIONALE D'HAITI" },
                new Section { Id = "1212111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1212112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1213111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1213112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1214111", Designation = "BUREAU DU PRESIDENT" },
                new Section { Id = "1214112", Designation = "ADMINISTRATION GENERALE" },
                new Section { Id = "1214213", Designation = "COMMISSION PRES. CROISS. & MODERNISATION" },
                new Section { Id = "1215111", Designation = "BUREAU DU PREMIER MINISTRE" },
                new Section { Id = "1215112", Designation = "ADMINISTRATION GENERALE" },
                new Section { Id = "1215214", Designation = "C.E.F.O.P.A.F.O.P" },
                new Section { Id = "1216111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1216112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1216214", Designation = "SUBVENTIONS AUX ORGANISMES PUBLICS ET PRIVES" },
                new Section { Id = "1311111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1311112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1215123", Designation = "APPUI A LA FORMATION" },
                new Section { Id = "4411111", Designation = "SECRETARIAT DE L'ACADEMIE DU CREOLE HAITIEN" },
                new Section { Id = "1215116", Designation = "CONSEIL DE MODERNISATION DES ENTREPRISES PUBLIQUES" },
                new Section { Id = "1215117", Designation = "COMMISSSION NATIONALE DE LUTTE CONTRE LA DROGUE" },
                new Section { Id = "1215118", Designation = "BUREAU DE L'ORDONNATEUR NATIONAL" },
                new Section { Id = "1311213", Designation = "BUREAU DE L'ALPHABETISATION" },
                new Section { Id = "1311214", Designation = "SECRETAIRERIE D'ETAT A LA JEUNESSE ET AU SPORT" },
                new Section { Id = "1311215", Designation = "COMMISSION NLE DE COOPERATION AVEC L'UNESCO" },
                new Section { Id = "1311216", Designation = "SUBVENTIONS AUX ORGANISMES PUBLICS ET PRIVES" },
                new Section { Id = "1311217", Designation = "INSTITUT NATIONAL DE FORMATION PROFESSIONNELLE" },
                new Section { Id = "1312216", Designation = "GESTION DES AUTOBUS SCOLAIRES" },
                new Section { Id = "1312217", Designation = "BUREAU DU SECRETAIRE D'ETAT AUX HANDICAPES" },
                new Section { Id = "1313111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1313112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1313213", Designation = "BAD" },
                new Section { Id = "1313214", Designation = "SUBVENTION AUX ORGANISMES PRIVES ET PUBLICS" },
                new Section { Id = "1314111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1314112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1411111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1411112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1412111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1412112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1412213", Designation = "ECOLE NATIONALE DES ARTS" },
                new Section { Id = "1412214", Designation = "INSTITUT DE SAUVEGARDE DU PATRIMOINE NATIONAL" },
                new Section { Id = "1412215", Designation = "THEATRE NATIONAL" },
                new Section { Id = "1412216", Designation = "MUSEE DU PANTHEON NATIONAL" },
                new Section { Id = "1412217", Designation = "BUREAU D'ETHNOLOGIE" },
                new Section { Id = "1412218", Designation = "BIBLIOTHEQUE NATIONALE" },
                new Section { Id = "1412219", Designation = "ARCHIVES NATIONALES" },
                new Section { Id = "1511111", Designation = "SUBVENTION AUX FONDS DE PENSION" },
                new Section { Id = "1511112", Designation = "SUBVENTIONS AUX IPSBL" },
                new Section { Id = "1511213", Designation = "SUBVENTION AUX ENTREPRISES PUBLIQUES" },
                new Section { Id = "1511214", Designation = "CONTRIB. AUX INST. INTERNATIONALES" },
                new Section { Id = "1511299", Designation = "AUTRES INTERVENTIONS" },
                new Section { Id = "2211111", Designation = "SENAT DE LA REPUBLIQUE" },
                new Section { Id = "2211112", Designation = "QUESTURE DU SENAT DE LA REPUBLIQUE" },
                new Section { Id = "2212111", Designation = "CHAMBRE DES DEPUTES" },
                new Section { Id = "2212112", Designation = "QUESTURE DE LA CHAMBRE DES DEPUTES" },
                new Section { Id = "4111111", Designation = "CONSEIL DE LA COUR" },
                new Section { Id = "4211111", Designation = "CONSEIL ELECTORAL" },
                new Section { Id = "4212112", Designation = "OFFICE DE PROTECTION DU CITOYEN" },
                new Section { Id = "4311111", Designation = "RECTORAT DE L'UNIVERSITE D'ETAT D'HAITI" },
                new Section { Id = "1211217", Designation = "UNITE CENTRALE DE RENSEIGNEMENTS FINANCIERS" },
                new Section { Id = "4311112", Designation = "FACULTE DE MEDECINE ET DE PHARMACIE" },
                new Section { Id = "4311213", Designation = "FACULTE DE MEDECINE ET DE PHARMACIE" },
                new Section { Id = "4311214", Designation = "FACULTE DE LINGUSTIQUE APPLIQUEE" },
                new Section { Id = "4311215", Designation = "ECOLE NORMALE SUPERIEURE" },
                new Section { Id = "4311216", Designation = "FACULTE DE DROIT ET DES SCIENCES ECONOMIQUES" },
                new Section { Id = "4311217", Designation = "FACULTE DES SCIENCES" },
                new Section { Id = "4311218", Designation = "FACULTE DES SCIENCES HUMAINES" },
                new Section { Id = "4311219", Designation = "FACULTE D'ETHNOLOGIE" },
                new Section { Id = "1412221", Designation = "RADIO NATIONALE D'HAITI" },
                new Section { Id = "1412222", Designation = "SUBVENTIONS AUX ORGANISMES PUBLICS ET PRIVES" },
                new Section { Id = "4311220", Designation = "IERAH" },
                new Section { Id = "1216215", Designation = "ORGANISME DE SURVEILLANCE MORNE HOPITAL" },
                new Section { Id = "4311224", Designation = "FACULTE DE DROIT DES PROVINCES" },
                new Section { Id = "1412220", Designation = "TELEVISION NATIONALE D'HAITI" },
                new Section { Id = "4311221", Designation = "INAGHEI" },
                new Section { Id = "4311222", Designation = "FACULTE D'ODONTOLOGIE" },
                new Section { Id = "4311223", Designation = "FACULTE D'AGRONOMIE ET DE MEDECINE VETERINAIRE" },
                new Section { Id = "2212211", Designation = "CHAMBRE DES DEPUTES" },
                new Section { Id = "4311113", Designation = "FACULTE DE LINGUISTIQUE APPLIQUEE" },
                new Section { Id = "4311114", Designation = "FACULTE DE DROIT ET DES SCIENCES ECON." },
                new Section { Id = "4311115", Designation = "FACULTE DES SCIENCES" },
                new Section { Id = "4311116", Designation = "FACULTE DES SCIENCES HUMAINES" },
                new Section { Id = "4311118", Designation = "FACULTE D'ODONTOLOGIE" },
                new Section { Id = "4311119", Designation = "FACULTE D'AGRONOMIE & MEDECINE VETERINAIRE" },
                new Section { Id = "4311117", Designation = "FACULTE D'ETHNOLOGIE" },
                new Section { Id = "1117111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1117112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1117211", Designation = "ECOLE HOTELIERE" },
                new Section { Id = "1117212", Designation = "MAISON DU TOURISME" },
                new Section { Id = "1412223", Designation = "ACTIVITES CULTURELLES" },
                new Section { Id = "1511113", Designation = "AUTRES INSTITUTIONS" },
                new Section { Id = "1511149", Designation = "AUTRES INTERVENTIONS PUBLIQUES" },
                new Section { Id = "1512111", Designation = "INSTITUTIONS FINANCIERES CREATRICES DE MONNAIE" },
                new Section { Id = "1512112", Designation = "AUTRES INSTITUTIONS FINANCIERES" },
                new Section { Id = "1512113", Designation = "AUTRES CREANCIERS INTERNES" },
                new Section { Id = "1512211", Designation = "DETTE MULTILATERALE" },
                new Section { Id = "1512212", Designation = "DETTE BILATERALE" },
                new Section { Id = "1512213", Designation = "AUTRES DETTES EXTERNES" },
                new Section { Id = "1216211", Designation = "COLLECTIVITES TERITORIALES" },
                new Section { Id = "1216216", Designation = "DELEGATIONS" },
                new Section { Id = "2212212", Designation = "CHAMBRE DES DEPUTES" },
                new Section { Id = "4111112", Designation = "CSCCA" },
                new Section { Id = "1216217", Designation = "SMCRS" },
                new Section { Id = "1112217", Designation = "BUREAU DU SECRETAIRE D'ETAT AUX FINANCES" },
                new Section { Id = "1215215", Designation = "CONSEIL DES SAGES" },
                new Section { Id = "1215216", Designation = "CONSEIL DE MODERNISATION DES ENTREPRISES PUBLIQUES" },
                new Section { Id = "1215217", Designation = "COMMISSION NATIONALE DE LUTTE CONTRE LA DROGUE" },
                new Section { Id = "1211218", Designation = "BUREAU DU SECRETAIRE D'ETAT A LA SECURITE PUBLIQUE" },
                new Section { Id = "1111215", Designation = "CENTRE NTL DE L'INFORM. GEO SPAT." },
                new Section { Id = "1111216", Designation = "PROFESSIONNELS CUBAINS" },
                new Section { Id = "1112218", Designation = "SOCIETE GENERALE DE SURVEILLANCE" },
                new Section { Id = "1112219", Designation = "FAES" },
                new Section { Id = "1112220", Designation = "GESTION DES AUTOBUS SCOLAIRES" },
                new Section { Id = "1112221", Designation = "UNITE DE LUTTE CONTRE LA CORRUPTION" },
                new Section { Id = "1114220", Designation = "FONDS D'ENTRETIEN ROUTIER" },
                new Section { Id = "1114221", Designation = "CENTRE NATIONAL DES EQUIPEMENTS" },
                new Section { Id = "1115214", Designation = "BUREAU DE COORD. ET DE SUIVI DES ACCORDS CARICOM/OMC/ZLEA" },
                new Section { Id = "1115215", Designation = "DIRECTION GENERALE DES ZONES FRANCHES" },
                new Section { Id = "1215218", Designation = "BUREAU DE L'ORDONNATEUR NATIONAL" },
                new Section { Id = "1311218", Designation = "OFFICE NATIONAL DE PARTENARIAT" },
                new Section { Id = "1215219", Designation = "COMMISSION NATIONALE INTERIMAIRE DE PASSATION DE MARCHES" },
                new Section { Id = "1215220", Designation = "BUREAU DE GESTION DES MILITAIRES DEMOBILISES" },
                new Section { Id = "1215221", Designation = "CONSEIL SUPERIEUR DE LA POLICE NATIONALE" },
                new Section { Id = "1114222", Designation = "DIRECTION NATIONALE DE L'EAU POTABLE ET DE L'ASS." },
                new Section { Id = "1112222", Designation = "ECOLE NATIONALE D'ADMINISTRATION FINANCIERE" },
                new Section { Id = "1211219", Designation = "OFFICE NATIONAL D'IDENTIFICATION" },
                new Section { Id = "1211220", Designation = "BUREAU DU SECRETAIRE D'ETAT A LA JUSTICE" },
                new Section { Id = "1312218", Designation = "BUREAU DU SECRETAIRE D'ETAT AUX AFFAIRES SOCIALES" },
                new Section { Id = "3211212", Designation = "COUR DE CASSATION" },
                new Section { Id = "3211213", Designation = "COUR D'APPEL" },
                new Section { Id = "3211214", Designation = "TRIBUNAUX" },
                new Section { Id = "1214113", Designation = "SERVICE DE SECURITE DU PALAIS NATIONAL" },
                new Section { Id = "1215113", Designation = "DOTATION POUR COMPTE SPECIAL DU PREMIER MINISTRE" },
                new Section { Id = "1112223", Designation = "COMMISSION INTERMINISTERIELLE DES INVESTISSEMENTS" },
                new Section { Id = "3211111", Designation = "ADMINISTRATION GENERALE" },
                new Section { Id = "1214114", Designation = "DOTATION POUR COMPTE SPECIAL DU PRESIDENT" },
                new Section { Id = "1112224", Designation = "FONDS DE DEVELOPPEMENT FRONTALIER" },
                new Section { Id = "1112225", Designation = "INSPECTION GENERALE DES FINANCES" },
                new Section { Id = "1315111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1315112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1113215", Designation = "BUREAU DU SEC. D'ETAT A L'AGRICULTURE" },
                new Section { Id = "4211112", Designation = "INSTITUTIONS DEMOCRATIQUES" },
                new Section { Id = "1211221", Designation = "ECOLE DE LA MAGISTRATURE" },
                new Section { Id = "1412224", Designation = "DIRECTION NATIONALE DU LIVRE" },
                new Section { Id = "1115216", Designation = "CENTRE DE FACILITATION DES INVEST(CFI)" },
                new Section { Id = "1412225", Designation = "BUREAU HAITIEN DU DROIT D'AUTEUR" },
                new Section { Id = "1113216", Designation = "BUREAU DU SECRETAIRE D'ETAT A L'AGRICULTURE" },
                new Section { Id = "1312219", Designation = "BUREAU DU SECRETAIRE D'ETAT AUX HANDICAPES" },
                new Section { Id = "1312220", Designation = "BUREAU DU SEC. D'ETAT AUX HANDICAPES" },
                new Section { Id = "1215222", Designation = "BUR.DE COORD. SUIVI DES ACC.C./ZLEA" },
                new Section { Id = "1112226", Designation = "BUREAU DE MONETISATION DES PROGRAMMES D'AIDE AU DEVELOPPEM." },
                new Section { Id = "1312111", Designation = "BUREAU DU MINISTRE" },
                new Section { Id = "1312112", Designation = "DIRECTION GENERALE DES SERVICES INTERNES" },
                new Section { Id = "1312213", Designation = "INSTITUT DU BIEN ETRE SOCIAL ET DE RECHERCHES" },
                new Section { Id = "1312214", Designation = "E.P.P.L.S." },
                new Section { Id = "1312215", Designation = "OFFICE NATIONAL DE LA MIGRATION" }
            };

            // Wraps only the staging and the save. Anything thrown in here is handled by one of
            // the two catch blocks, logged and not rethrown, so an awaiting caller sees the task
            // complete normally even when no row was written. The existence check and the insert
            // are separate round trips, so two calls running at the same time can both see an
            // empty table and both reach this point; the second write then fails if the database
            // rejects the duplicates.
            try
            {
                // AddRangeAsync marks every Section as Added in the change tracker but writes
                // nothing, so no row exists until the save on the next line runs. If Id is the
                // key, which is EF Core's convention for a property with that name, two entries
                // sharing an Id make the tracker throw an InvalidOperationException here, before
                // any SQL is sent, and the general catch below logs it.
                await _context.Sections.AddRangeAsync(sections);

                // Sends every staged insert in one SaveChangesAsync call. When the provider
                // supports transactions, EF Core applies all changes of a single call inside one
                // transaction by default. The seed then lands completely or not at all, instead of
                // leaving a partly filled table that the emptiness check would treat as done on
                // the next call.
                await _context.SaveChangesAsync();
            }
            catch (DbUpdateException ex)
            {
                // DbUpdateException is what SaveChangesAsync throws when the database rejects the
                // write, for example a key or constraint violation caused by rows that another
                // caller inserted after the emptiness check. This clause must stay before the
                // general one, because C# rejects a catch for a derived exception type placed
                // after a catch for its base type. The exception is logged with its details and
                // not rethrown.
                _logger.LogError(ex, "une erreur s'est produite lors de la mise à jour de la table 'Sections'.");

            }
            catch (Exception ex)
            {
                // Catches any other failure raised while staging or saving, including the
                // tracker's InvalidOperationException for a duplicate key. The two messages differ
                // only in the capitalisation of their first word, so the exception type attached
                // to each entry is what tells the two paths apart. As with the clause above, the
                // method then returns normally and the caller is not told.
                _logger.LogError(ex, "Une erreur s'est produite lors de la mise à jour de la table 'Sections'.");

            }
        }
    }    
}
