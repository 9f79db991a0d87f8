/*
 * A ministry and fiscal year with its per-article totals in Articles, which starts as an empty
 * list rather than null.
 */
namespace MyApi.Dtos
{
    public class DepenseMinistereParArticleDto
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }

        public string AnneeFiscale { get; set; }
        public List<DepenseParArticleDto> Articles { get; set; } = new();
    }
}
