/*
 * Allocated and authorised amounts for a project, with its nested Bailleur details.
 */
namespace MyApi.Dtos
{
    public class FinancementDto
    {
        public decimal MontantAlloue { get; set; }
        public decimal MontantAutorise { get; set; }
        public BailleurDto Bailleur { get; set; }
    }
}
