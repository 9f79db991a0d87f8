/*
 * Allocated, engaged and spent totals for one PeriodeFiscale of a fiscal year, with a computed
 * French display name for that period.
 */
using MyApi.Enums;

namespace MyApi.Dtos
{
    public class DepenseParPeriodeAllocartionDto
    {
        public PeriodeFiscale Mois { get; set; }

        public decimal MontantAlloue { get; set; }
        public decimal MontantEngage { get; set; }
        public decimal MontantDepense { get; set; }
        public string AnneeFiscale { get; set; }

        /// <summary>
        /// Computed on every read and never stored; System.Text.Json still writes get-only
        /// properties, so the label goes out beside Mois. Arms run from Octobre to Septembre, then
        /// Correction, using accented Décembre, Février and Août, and any value outside these
        /// members, such as an integer cast to the enum, falls back to "Inconnu".
        /// </summary>
        public string MoisNom => Mois switch
        {
            PeriodeFiscale.Octobre => "Octobre",
            PeriodeFiscale.Novembre => "Novembre",
            PeriodeFiscale.Decembre => "Décembre",
            PeriodeFiscale.Janvier => "Janvier",
            PeriodeFiscale.Fevrier => "Février",
            PeriodeFiscale.Mars => "Mars",
            PeriodeFiscale.Avril => "Avril",
            PeriodeFiscale.Mai => "Mai",
            PeriodeFiscale.Juin => "Juin",
            PeriodeFiscale.Juillet => "Juillet",
            PeriodeFiscale.Aout => "Août",
            PeriodeFiscale.Septembre => "Septembre",
            PeriodeFiscale.Correction => "Correction",
            _ => "Inconnu"
        };
    }
}
