namespace MyApi.Models
{
    /// <summary>
    /// Geographic department; its code is two characters.
    /// </summary>
    public class Departement
    {
        public string Id { get; set; }
        public string Sigle { get; set; }
        public string? Designation { get; set; }
    }
}
