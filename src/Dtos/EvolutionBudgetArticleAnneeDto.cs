/*
 * One fiscal year's allocated, engaged and spent totals, the per-year entry of
 * PerspectiveBudgetArticleDto.
 */
namespace MyApi.Dtos
{
    public class EvolutionBudgetArticleAnneeDto
    {
        public string AnneeFiscale { get; set; }

        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
    }
}
