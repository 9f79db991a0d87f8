namespace MyApi.Models
{
    /// <summary>
    /// Amounts that one funder puts into a project in one fiscal year.
    /// </summary>
    public class DepenseInvestissement
    {
        public int Id { get; set; }
        public string AnneeFiscale { get; set; }
        public string ProjetId { get; set; }
        public string BailleurId { get; set; }
        public Bailleur Bailleur { get; set; }
        public decimal MontantAlloue { get; set; }
        public decimal MontantAutorise { get; set; }
    }
}
