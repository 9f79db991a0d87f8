namespace MyApi.Models
{
    /// <summary>
    /// Budget section; its seven-digit code begins with its ministry's code.
    /// </summary>
    public class Section
    {
        public string Id { get; set; }
        public string Designation { get; set; }
    }
}
