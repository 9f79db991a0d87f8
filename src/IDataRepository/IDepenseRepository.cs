/*
 * Declares spending queries for one ministry in a fiscal year, grouped by alinea or by section. It
 * also declares budget perspective lookups by ministry, by ministry and period number, or by
 * section, each of which may return null.
 */
using MyApi.Dtos;
using MyApi.Enums;

namespace MyApi.IDataRepository;

public interface IDepenseRepository
{
Task<IEnumerable<DepenseMinistereParAlineaDto>> GetDepensesMinistereParAlineaAsync(string anneeFiscale, string ministereId);

Task<IEnumerable<DepenseMinistereParSectionDto>> GetDepensesMinistereParSectionAsync(string anneeFiscale, string ministereId);

Task<PerspectiveBudgetAnneeDto?> GetPerspectiveBudgetAnneeAsync(string ministereId);

    Task<PerspectiveBudgetPeriodeAllocationDto?> GetPerspectiveBudgetPeriodeAsync(
        string ministereId,
        int periode);
    Task<PerspectiveBudgetSectionDto?> GetPerspectiveBudgetSectionAsync(string sectionId);
}
