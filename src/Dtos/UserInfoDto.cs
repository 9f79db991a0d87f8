namespace MyApi.Dtos
{
    /// <summary>
    /// A user's profile and roles; MinistereId and SectionId are nullable, and Roles has no
    /// initializer, so it stays null until set.
    /// </summary>
    public class UserInfoDto
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Sexe { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string? MinistereId { get; set; }
        public string? SectionId { get; set; }
        public List<string> Roles { get; set; }
    }
}
