/*
 * Carries one fiscal year value, its display label and whether it is current.
 */
namespace MyApi.Dtos
{
    public class AnneeFiscaleDto
    {
        public string AnneeFiscale { get; set; }
        public string LabelFiscale { get; set; }
        public bool IsCurrent { get; set; }
    }
}
