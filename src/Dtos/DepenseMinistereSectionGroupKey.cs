/*
 * Key pairing a ministry with a Section, each by id and designation, for grouping expense rows.
 */
namespace MyApi.Dtos
{
    public class DepenseMinistereSectionGroupKey
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }
        public string SectionId { get; set; }
        public string SectionDesignation { get; set; }
    }
}
