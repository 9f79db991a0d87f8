/*
 * Entity Framework Core context that combines the ASP.NET Core Identity schema for ApplicationUser
 * with the budget and investment entity sets. OnModelCreating adds only indexes: single-column
 * ones on linking ids and AnneeFiscale, and composite ones that pair AnneeFiscale with a ministry,
 * Alinea, direction, Bailleur, programme or commune column. No keys or relationships are
 * configured here, so those come from EF Core conventions, the model classes or the base Identity
 * setup.
 */
using Microsoft.EntityFrameworkCore;
using MyApi.Models;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;

namespace MyApi.Data
{
    public class AppDbContext : IdentityDbContext<ApplicationUser>
    {
        /// <summary>
        /// Receives the provider and connection settings from whoever registers or creates the
        /// context, and adds nothing of its own.
        /// </summary>
        public AppDbContext(DbContextOptions<AppDbContext> options)
            : base(options)
        {
        }

        public DbSet<Alinea> Alineas { get; set; }
        public DbSet<Article> Articles { get; set; }
        public DbSet<Depense> Depenses { get; set; }
        public DbSet<Ministere> Ministeres { get; set; }
        public DbSet<Paragraphe> Paragraphes { get; set; }
        public DbSet<Secteur> Secteurs { get; set; }
        public DbSet<Section> Sections { get; set; }
        public DbSet<Direction> Directions { get; set; }
        public DbSet<Departement> Departements { get; set; }
        public DbSet<Commune> Communes { get; set; }
        public DbSet<Programme> Programmes { get; set; }
        /// <summary>
        /// Unlike the other sets, this property name is lowercase, so queries must refer to it as
        /// bailleurs.
        /// </summary>
        public DbSet<Bailleur> bailleurs { get; set; }
        public DbSet<Projet> Projets { get; set; }
        public DbSet<DepenseInvestissement> DepenseInvestissements { get; set; }



        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Alinea>().HasIndex(al => al.ParagrapheId);

            modelBuilder.Entity<Depense>().HasIndex(de => de.MinistereId);
            modelBuilder.Entity<Depense>().HasIndex(de => de.AlineaId);
            modelBuilder.Entity<Depense>().HasIndex(de => de.AnneeFiscale);
            modelBuilder.Entity<Depense>().HasIndex(de => de.DirectionId);
            // Pour la decoupage de dashboard de chaque profil
            modelBuilder.Entity<Depense>().HasIndex(d => new { d.AnneeFiscale, d.MinistereId });   // Dashbaord Ministre
            // Each composite index leads with AnneeFiscale, so it can serve filters on the year
            // alone or on the year plus the second column, but not filters on the second column
            // alone.
            modelBuilder.Entity<Depense>().HasIndex(d => new { d.AnneeFiscale, d.AlineaId });      // Dashbaord Moyen (Son departement,ministere)
            modelBuilder.Entity<Depense>().HasIndex(d => new { d.AnneeFiscale, d.DirectionId });   // Dashbaord Section (Sa direction,departement,ministere)


            // Pour Investissement.
            modelBuilder.Entity<Ministere>().HasIndex(mi => mi.SecteurId);
            modelBuilder.Entity<Paragraphe>().HasIndex(pa => pa.ArticleId);
            modelBuilder.Entity<Direction>().HasIndex(di => di.SectionId);
            modelBuilder.Entity<DepenseInvestissement>().HasIndex(di => di.ProjetId);
            modelBuilder.Entity<DepenseInvestissement>().HasIndex(di => di.BailleurId);
            modelBuilder.Entity<DepenseInvestissement>().HasIndex(di => di.AnneeFiscale);

            // Indexation pour le decoupage de Investissement .
            modelBuilder.Entity<DepenseInvestissement>()
            .HasIndex(di => new { di.AnneeFiscale, di.BailleurId });
            // These two let a query for one fiscal year narrow to one Bailleur or one project
            // using a single index seek on both columns.
            modelBuilder.Entity<DepenseInvestissement>()
            .HasIndex(di => new { di.AnneeFiscale, di.ProjetId });

            // Indexation pour des affichage Projet.
            modelBuilder.Entity<Projet>().HasIndex(p => p.AnneeFiscale);
            modelBuilder.Entity<Projet>().HasIndex(p => p.ProgrammeId);
            modelBuilder.Entity<Projet>().HasIndex(p => p.CommuneId);
            // As with the expense indexes, AnneeFiscale comes first, so year-scoped project lists
            // by programme or commune can seek on both columns at once.
            modelBuilder.Entity<Projet>().HasIndex(p => new { p.AnneeFiscale, p.ProgrammeId });
            modelBuilder.Entity<Projet>().HasIndex(p => new { p.AnneeFiscale, p.CommuneId });

            // Indexation pour des affichage Commune.
            modelBuilder.Entity<Commune>().HasIndex(c => c.DepartementId);

            modelBuilder.Entity<Programme>().HasIndex(pro => pro.SecteurId);


            // Adds the Identity mappings for users, roles, claims, logins and tokens; it runs
            // after the index setup, which touches only the application's own entities, so the two
            // do not overlap.
            base.OnModelCreating(modelBuilder);
        }
    }
}
