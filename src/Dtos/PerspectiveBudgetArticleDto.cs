/*
 * An article with its year-by-year totals, in a list that starts empty rather than null.
 */
namespace MyApi.Dtos
{
    public class PerspectiveBudgetArticleDto
    {
        public string ArticleId { get; set; }
        public string ArticleDesignation { get; set; }
        public List<EvolutionBudgetArticleAnneeDto> EvolutionAnnuelle { get; set; } = new();
    }
}
