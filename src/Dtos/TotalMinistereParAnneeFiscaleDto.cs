/*
 * Wraps a single integer ministry count in an object with one named property.
 */
namespace MyApi.Dtos
{
    public class TotalMinistereParAnneeFiscaleDto
    {
        public int TotalMinistere { get; set; }
    }
}
