/*
 * Holds allocated and spent decimal totals, without the engaged amount other totals carry.
 */
namespace MyApi.Dtos
{
    public class DepenseGlobalAnneeFiscaleDto
    {
        public decimal MontantAlloue { get; set; }
        public decimal MontantDepense { get; set; }
    }
}
