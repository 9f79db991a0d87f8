namespace MyApi.Models
{
    /// <summary>
    /// Funder of investment spending.
    /// </summary>
    public class Bailleur
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string TypeBailleur { get; set; }
        public string TypeFinancement { get; set; }
    }
}
