/*
 * A Section with its year-by-year totals, in a list that starts empty rather than null.
 */
namespace MyApi.Dtos
{
    public class PerspectiveBudgetSectionDto
    {
        public string SectionId { get; set; }
        public string SectionDesignation { get; set; }

        public List<EvolutionBudgetSectionAnneeDto> EvolutionAnnuelle { get; set; } = new();
    }
}
