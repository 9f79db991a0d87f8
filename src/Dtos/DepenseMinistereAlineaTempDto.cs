/*
 * Flat row of allocated, engaged and spent totals for one ministry and Alinea in one fiscal year;
 * its fields split into the ministry part of DepenseMinistereParAlineaDto and one
 * DepenseParAlineaDto entry.
 */
namespace MyApi.Dtos
{
    public class DepenseMinistereAlineaTempDto
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }
        public string AlineaId { get; set; }
        public string AlineaDesignation { get; set; }

        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
        public string AnneeFiscale { get; set; }
    }
}
