/*
 * Allocated, engaged and spent totals for one article in one fiscal year, used as list entries in
 * both DepenseMinistereParArticleDto and DepenseParSectionDto.
 */
namespace MyApi.Dtos
{
    public class DepenseParArticleDto
    {
        public string ArticleId { get; set; }
        public string ArticleDesignation { get; set; }

        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
        public string AnneeFiscale { get; set; }
        
    }
}
