/*
 * Allocated, engaged and spent totals for one period of a fiscal year, labelled by separate
 * Periode and Mois strings alongside the year.
 */
namespace MyApi.Dtos
{
    public class EvolutionBudgetPeriodeDto
    {
        public string Periode { get; set; }
        public string Mois { get; set; }            // Ex: "2025-10"
        public string AnneeFiscale { get; set; }

        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
    }
}
