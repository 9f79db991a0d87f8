/*
 * Carries a Commune's id and designation, nested inside ProjetDepartementDto.
 */
namespace MyApi.Dtos
{
    public class CommuneDto
    {
        public string Id { get; set; }
        public string Designation { get; set; }
    }
}
