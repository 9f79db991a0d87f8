/*
 * A department with its projects; NombreProjets is its own field, not computed from Projets, so
 * the two agree only if both are set together.
 */
namespace MyApi.Dtos
{
    public class ProjetsParDepartementDto
    {
        public string DepartementId { get; set; }
        public string DepartementSigle { get; set; }
        public string DepartementDesignation { get; set; }
        public int NombreProjets { get; set; }
        public List<ProjetDepartementDto> Projets { get; set; } = new();
    }
}
