/*
 * Carries a programme's id and designation, nested inside ProjetDepartementDto.
 */
namespace MyApi.Dtos
{
    public class ProgrammeDto
    {
        public string Id { get; set; }
        public string Designation { get; set; }
    }
}
