/*
 * Creates each of four fixed Identity roles that the role manager reports as absent, checking one
 * name at a time.
 */
using Microsoft.AspNetCore.Identity;

namespace MyApi.DataRepository
{
    public static class ApplicationRolesSeeder
    {
        public static async Task SeedRoles(RoleManager<IdentityRole> roleManager)
        {
            var roles = new[] { "Admin", "RH", "GrandCommis", "Fonctionnaire" };
            foreach (var roleName in roles)
            {
                var roleExist = await roleManager.RoleExistsAsync(roleName);
                if (!roleExist)
                {
                    // Creating only missing names lets the method run again without adding the
                    // same role twice.
                    await roleManager.CreateAsync(new IdentityRole(roleName));
                }
            }
        }
    }
}
