/*
 * A ministry with its per-period totals in EvolutionMensuelle, each entry naming its month through
 * MoisNom.
 */
namespace MyApi.Dtos
{

    public class PerspectiveBudgetPeriodeAllocationDto
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }

        public List<DepenseParPeriodeAllocartionDto> EvolutionMensuelle { get; set; } = new();
    }
}
