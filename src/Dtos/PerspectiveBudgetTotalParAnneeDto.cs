/*
 * Year-by-year totals with a fiscal year count set independently of the list's length.
 */
namespace MyApi.Dtos
{
    public class PerspectiveBudgetTotalParAnneeDto
    {
        public int NombreAnneeFiscale { get; set; }
        public List<EvolutionBudgetAnneeDto> EvolutionAnnuelle { get; set; } = new();
    }
}
