/*
 * Key pairing a ministry with an Alinea, each by id and designation, for grouping expense rows.
 */
namespace MyApi.Dtos
{
    public class DepenseMinistereAlineaGroupKey
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }
        public string AlineaId { get; set; }
        public string AlineaDesignation { get; set; }
    }
}
