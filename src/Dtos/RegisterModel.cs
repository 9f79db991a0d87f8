/*
 * Registration request body whose data annotations reject malformed input during model validation:
 * required name, contact and identity fields with length or pattern checks, a required Role
 * string, a password of at least six characters, and optional MinisterId and SectionId that are
 * checked only when given.
 */
using System.ComponentModel.DataAnnotations;

namespace MyApi.Dtos
{
    public class RegisterModel
    {
        [Required]
        [StringLength(30, MinimumLength = 3, ErrorMessage = "Le username doit contenir entre 3 et 30 caractères")]
        public string Username { get; set; }

        [Required]
        [EmailAddress]
        public string Email { get; set; }

        [Required]
        [StringLength(30, MinimumLength = 3, ErrorMessage = "Le nom doit contenir entre 3 et 30 caractères")]
        public string Prenom { get; set; }

        [Required]
        [StringLength(30, MinimumLength = 3, ErrorMessage = "Le nom doit contenir entre 3 et 30 caractères")]
        public string Nom { get; set; }

        /// <summary>
        /// RegularExpressionAttribute requires the match to cover the whole value, so even without
        /// anchors only "M" or "F" pass; "m" and "MF" fail.
        /// </summary>
        [Required]
        [RegularExpression("M|F", ErrorMessage = "Sexe doit être 'M' ou 'F'")]
        public string Sexe { get; set; }

        /// <summary>
        /// For example "001-234-567-8" passes, while "000-234-567-8" fails because the third digit
        /// must be 1 to 9.
        /// </summary>
        [Required]
        [RegularExpression(@"^00[1-9]-\d{3}-\d{3}-\d$",
        ErrorMessage = "Le NIF doit être au format 00X-XXX-XXX-X avec uniquement des chiffres.")]
        public string NIF { get; set; }


        [Required]
        [RegularExpression(@"^\d{10}$", ErrorMessage = "Le NINU doit contenir exactement 10 chiffres.")]
        public string NINU { get; set; }

        /// <summary>
        /// "37001234" passes; "17001234" fails on its first digit and "3700123" fails on length.
        /// </summary>
        [Required]
        [RegularExpression(@"^[2-5][0-9]{7}$",
        ErrorMessage = "Le numéro de téléphone doit commencer par 2, 3, 4 ou 5 et contenir 8 chiffres.")]
        public string PhoneNumber { get; set; }

        [Required]
        public string Role { get; set; }

        /// <summary>
        /// Each of the four digits must be 1 to 9, so "1234" passes and "1023" fails; null or empty
        /// skips the check since it is not Required.
        /// </summary>
        [RegularExpression(@"^[1-9]{4}$", ErrorMessage = "Le MinisterId doit contenir exactement 4 chiffres entre 1 et 4.")]
        public string? MinisterId { get; set; } // Patrony
        /// <summary>
        /// Seven digits, each 1 to 9: "1234567" passes, "1204567" fails.
        /// </summary>
        [RegularExpression(@"^[1-9]{7}$", ErrorMessage = "Le SectionId doit contenir exactement 5 chiffres entre 1 et 5.")]
        public string? SectionId { get; set; } // Moyen

        [Required]
        [MinLength(6)]
        public string Password { get; set; }
    }

}
