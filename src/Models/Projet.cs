namespace MyApi.Models
{
    /// <summary>
    /// Investment project of a programme, located in a commune.
    /// </summary>
    public class Projet
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string AnneeFiscale { get; set; }
        public string ProgrammeId { get; set; }
        public Programme Programme { get; set; }
        public string CommuneId { get; set; }
        public Commune Commune { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }
}
