/*
 * Carries a ministry's id and designation as plain strings.
 */
namespace MyApi.Dtos
{
    public class MinistereDto
    {
        public string Id { get; set; }
        public string Designation { get; set; }
    }
}
