namespace MyApi.Models
{
    /// <summary>
    /// Commune of a department.
    /// </summary>
    public class Commune
    {
        public string Id { get; set; }
        public string Designation { get; set; }
        public string DepartementId { get; set; }
        public Departement Departement { get; set; }
    }
}
