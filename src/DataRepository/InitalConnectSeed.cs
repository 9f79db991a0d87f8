/*
 * Creates one administrator account if no user with the fixed admin email exists yet, then puts it
 * in the Admin role. It takes a root service provider and opens its own scope to resolve the
 * Identity user manager and configuration. An existing account is left as it is, so the method can
 * run on every startup. A failed creation throws, so the startup that calls it stops.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using MyApi.Models;

namespace MyApi.DataRepository
{
    public static class InitalConnectSeed
    {
        public static async Task SeedAdminAsync(IServiceProvider serviceProvider)
        {
            // Créer un scope
            using var scope = serviceProvider.CreateScope();

            // The user manager is resolved inside the scope, so it and its store live only as long
            // as this call.
            var userManager = scope.ServiceProvider.GetRequiredService<UserManager<ApplicationUser>>();

            var adminEmail = "admin@system.local";
            // The password is the setting Admin:Password, kept out of the source.
            var adminPassword = scope.ServiceProvider.GetRequiredService<IConfiguration>()["Admin:Password"]!;

            // The lookup is by email alone, so an existing admin keeps its old password even if
            // the configured one changes.
            var existingAdmin = await userManager.FindByEmailAsync(adminEmail);
            if (existingAdmin == null)
            {
                // MinistereId "1112" is an Id in the ministry seed list, and SectionId begins with
                // those same four characters.
                var newAdmin = new ApplicationUser
                {
                    UserName = "admin",
                    Email = adminEmail,
                    Prenom = "Super",
                    Nom = "Admin",
                    Sexe = "M",
                    NIF = "001-000-000-0",
                    NINU = "0000000000",
                    MinistereId = "1112",
                    SectionId = "11121",
                    CreationDate = DateTime.UtcNow,
                    CreationUser = "system"
                };

                var result = await userManager.CreateAsync(newAdmin, adminPassword);
                if (result.Succeeded)
                {
                    // Role assignment happens only after creation succeeds, and its own result is
                    // not checked.
                    await userManager.AddToRoleAsync(newAdmin, "Admin");
                }
                else
                {
                    // All Identity error descriptions are joined with ", " into one message.
                    throw new Exception("Erreur création admin: " + string.Join(", ", result.Errors.Select(e => e.Description)));
                }
            }
        }
    }
}
