/*
 * A ministry and fiscal year with its per-Section totals in Sections, which starts as an empty
 * list rather than null.
 */
namespace MyApi.Dtos
{
    public class DepenseMinistereParSectionDto
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }

        public string AnneeFiscale { get; set; }
        public List<DepenseParSectionDto> Sections { get; set; } = new();
    }
}
