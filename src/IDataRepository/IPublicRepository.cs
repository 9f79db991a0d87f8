/*
 * Declares the read queries that PublicController calls, keyed by fiscal year as a string, by
 * article id or by department code, plus two that take no input. The controller turns a null
 * result into 404, and for most list queries an empty one too.
 */
using MyApi.Dtos;

namespace MyApi.IDataRepository;

public interface IPublicRepository
{
    Task<IEnumerable<DepenseMinistereParArticleDto>> GetDepensesParMinistereAsync(string anneeFiscale, string ministereId);
    /// <summary>
    /// The controller also reports a result whose TotalMinistere is zero as not found.
    /// </summary>
    Task<TotalMinistereParAnneeFiscaleDto> GetTotalMinistereParAnneeFiscaleAsync(string anneeFiscale);
    Task<DepenseGlobalAnneeFiscaleDto> GetDepenseGlobalAnneeFiscaleAsync(string anneeFiscale);
    Task<IEnumerable<AnneeFiscaleDto>> GetAnneesFiscalesAsync();
    Task<IEnumerable<MinistereDto>> GetMinisteresAsync(string anneeFiscale);
    Task<IEnumerable<DepenseParArticleDto>> GetDepenseTotalParArticleAsync(string anneeFiscale);
    Task<IEnumerable<DepenseParPeriodeAllocartionDto>> GetDepenseParPeriodeAllocation(string anneeFiscale);
    Task<PerspectiveBudgetTotalParAnneeDto?> GetPerspectiveBudgetTotalParAnneeAsync();

    Task<PerspectiveBudgetArticleDto> GetPerspectiveBudgetTotalParArticleAsync(string articleId);

    Task<ProjetsParDepartementDto?> GetProjetsParDepartementAsync(string departementId);
}
