/*
 * Key of ministry and article ids with their designations, used for grouping expense rows.
 */
namespace MyApi.Dtos
{
    public class DepenseGroupKey
    {
        public string MinistereId { get; set; }
        public string MinistereDesignation { get; set; }
        public string ArticleId { get; set; }
        public string ArticleDesignation { get; set; }
    }
}
