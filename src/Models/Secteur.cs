namespace MyApi.Models
{
    /// <summary>
    /// Budget sector; its code is the first two digits of its ministries' codes.
    /// </summary>
    public class Secteur
    {
        public string Id { get; set; }
        public string Designation { get; set; }
    }
}
