/*
 * One project in a fiscal year with its programme, commune, coordinates and financing; Latitude
 * and Longitude are strings, so nothing here checks that they are numbers.
 */
namespace MyApi.Dtos
{
    public class ProjetDepartementDto
    {
        public string ProjetId { get; set; }
        public string ProjetDesignation { get; set; }
        public string AnneeFiscale { get; set; }

        public ProgrammeDto Programme { get; set; }
        public CommuneDto Commune { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }

        public FinancementDto Financement { get; set; }
    }
}
