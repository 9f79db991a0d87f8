namespace MyApi.Models
{
    /// <summary>
    /// Top heading of the spending nomenclature.
    /// </summary>
    public class Article
    {
        public string Id { get; set; }
        public string Designation { get; set; }
    }
}
