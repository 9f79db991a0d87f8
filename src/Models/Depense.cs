namespace MyApi.Models
{
    /// <summary>
    /// Amounts of one spending line for a ministry's direction in one period of a fiscal year;
    /// PeriodeAllocation uses the PeriodeFiscale numbering.
    /// </summary>
    public class Depense
    {
        public int Id { get; set; }
        public string AnneeFiscale { get; set; }
        public int PeriodeAllocation { get; set; }
        public string MinistereId { get; set; }
        public Ministere Ministere { get; set; }
        public string DirectionId { get; set; }
        public Direction Direction { get; set; }
        public string AlineaId { get; set; }
        public Alinea Alinea { get; set; }
        public decimal MontantAlloue { get; set; }
        public decimal MontantEngage { get; set; }
        public decimal MontantDepense { get; set; }
    }
}
