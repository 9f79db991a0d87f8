using Microsoft.AspNetCore.Identity;

namespace MyApi.Models
{
    /// <summary>
    /// Identity user with an agent's details; MinistereId and SectionId are plain codes, not
    /// foreign keys.
    /// </summary>
    public class ApplicationUser : IdentityUser
    {
        public string Prenom { get; set; }
        public string Nom { get; set; }
        public string Sexe { get; set; }
        public string NIF { get; set; }
        public string NINU { get; set; }
        public string? MinistereId { get; set; }
        public string? SectionId { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationUser { get; set; }
    }
}
