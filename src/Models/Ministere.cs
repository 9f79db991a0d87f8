namespace MyApi.Models
{
    /// <summary>
    /// Ministry or public institution, under a sector.
    /// </summary>
    public class Ministere
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string SecteurId { get; set; }
    }
}
