/*
 * A ministry with its year-by-year totals, in a list that starts empty rather than null.
 */
namespace MyApi.Dtos
{
    public class PerspectiveBudgetAnneeDto
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }

        public List<EvolutionBudgetAnneeDto> EvolutionAnnuelle { get; set; } = new();
    }
}
