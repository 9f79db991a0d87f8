/*
 * A ministry and fiscal year whose per-Alinea totals sit in a list named Articles, which starts
 * empty rather than null.
 */
namespace MyApi.Dtos
{
    public class DepenseMinistereParAlineaDto
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }

        public string AnneeFiscale { get; set; }
        public List<DepenseParAlineaDto> Articles { get; set; } = new();
    }
}
