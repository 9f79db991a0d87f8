namespace MyApi.Models
{
    /// <summary>
    /// Investment programme of a sector.
    /// </summary>
    public class Programme
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string SecteurId { get; set; }
    }
}
