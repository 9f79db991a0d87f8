/*
 * Flat row of allocated, engaged and spent totals for one ministry and Section in one fiscal year;
 * its fields split into the ministry part of DepenseMinistereParSectionDto and one
 * DepenseParSectionDto entry.
 */
namespace MyApi.Dtos
{
    public class DepenseMinistereSectionTempDto
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }
        public string SectionId { get; set; }
        public string SectionDesignation { get; set; }


        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
        public string AnneeFiscale { get; set; }
    }
}
