/*
 * Numbers fiscal periods from October as 1 through September as 12, plus 13 for corrections.
 */
namespace MyApi.Enums;

public enum PeriodeFiscale
{
    Octobre = 1,
    Novembre = 2,
    Decembre = 3,
    Janvier = 4,
    Fevrier = 5,
    Mars = 6,
    Avril = 7,
    Mai = 8,
    Juin = 9,
    Juillet = 10,
    Aout = 11,
    Septembre = 12,
    Correction = 13
}
