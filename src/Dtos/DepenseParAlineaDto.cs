/*
 * Allocated, engaged and spent totals for one Alinea in one fiscal year, carrying the year itself
 * as well as the parent DepenseMinistereParAlineaDto.
 */
namespace MyApi.Dtos
{
    public class DepenseParAlineaDto
    {
        public string AlineaId { get; set; }
        public string AlineaDesignation { get; set; }

        
        public decimal TotalMontantAlloue { get; set; }
        public decimal TotalMontantEngage { get; set; }
        public decimal TotalMontantDepense { get; set; }
        public string AnneeFiscale { get; set; }
    }
}
