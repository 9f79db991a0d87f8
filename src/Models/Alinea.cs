namespace MyApi.Models
{
    /// <summary>
    /// Spending line of a paragraph.
    /// </summary>
    public class Alinea
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string ParagrapheId { get; set; }
        public Paragraphe Paragraphe { get; set; }
    }
}
