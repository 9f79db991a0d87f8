/*
 * Flat row of allocated, engaged and spent totals for one ministry and article in one fiscal year;
 * its fields split into the ministry part of DepenseMinistereParArticleDto and one
 * DepenseParArticleDto entry.
 */
namespace MyApi.Dtos
{
    public class DepenseMinistereArticleTempDto
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }
        public string ArticleId { get; set; }
        public string ArticleDesignation { get; set; }

        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
        public string AnneeFiscale { get; set; }
    }
}
