/*
 * Carries a Bailleur's id, designation, type and financing type as plain strings.
 */
namespace MyApi.Dtos
{
    public class BailleurDto
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string Type { get; set; }
        public string TypeFinancement { get; set; }
    }
}
