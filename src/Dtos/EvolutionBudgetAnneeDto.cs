/*
 * One fiscal year's allocated, engaged and spent totals; NombreMinistere is nullable, so a year
 * can be reported without a ministry count.
 */
namespace MyApi.Dtos
{
    public class EvolutionBudgetAnneeDto
    {
        public string AnneeFiscale { get; set; }
        public int? NombreMinistere { get; set; }
        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
    }
}
