/*
 * Totals for one Section in a fiscal year plus a per-article breakdown in Articles, which starts
 * empty so entries can be added without a null check.
 */
namespace MyApi.Dtos
{
    public class DepenseParSectionDto
    {
        public string SectionId { get; set; }
        public string SectionDesignation { get; set; }

        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
        public string AnneeFiscale { get; set; }

        public List<DepenseParArticleDto> Articles { get; set; } = new();
    }
}
