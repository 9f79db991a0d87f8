namespace MyApi.Models
{
    /// <summary>
    /// Heading of an article in the spending nomenclature.
    /// </summary>
    public class Paragraphe
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string? ArticleId { get; set; }
        public Article? Article { get; set; }
    }
}
