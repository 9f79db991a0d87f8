namespace MyApi.Models
{
    /// <summary>
    /// Direction of a section; its code begins with the section's code.
    /// </summary>
    public class Direction
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string SectionId { get; set; }
        public Section Section { get; set; }
    }
}
