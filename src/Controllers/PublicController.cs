/*
 * Exposes GET endpoints under the controller's route that read budget and spending data through
 * IPublicRepository. Each action first checks its route values and returns 400 with a French
 * message when a required one is blank or has the wrong length. It then awaits a single repository
 * call and turns a null result into 404, and for most list endpoints an empty one too. Otherwise
 * it returns 200 with the data. The actions share no state beyond the injected repository and
 * logger.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using MyApi.Dtos;
using MyApi.IDataRepository;
using System.Linq;

namespace MyApi.Controllers;

/// <summary>
/// The [controller] token resolves to Public, so every route below is prefixed with api/Public.
/// </summary>
[ApiController]
[Route("api/[controller]")]
public class PublicController : ControllerBase
{
    private readonly ILogger<PublicController> _logger;
    private readonly IPublicRepository _publicRepository;

    /// <summary>
    /// Both dependencies come from dependency injection, and the constructor only stores them.
    /// </summary>
    public PublicController(
        ILogger<PublicController> logger,
        IPublicRepository publicRepository)
    {
        _logger = logger;
        _publicRepository = publicRepository;
    }

    /// <summary>
    /// The template has no slash between ministere and the year, so for year A and ministry B the
    /// path is depenses/ministereA/B, and the year is taken from the rest of that segment.
    /// </summary>
    [AllowAnonymous]
    [HttpGet("depenses/ministere{anneeFiscale}/{ministereId}")]
    [ProducesResponseType(typeof(IEnumerable<DepenseMinistereArticleTempDto>), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
    [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
    public async Task<ActionResult<IEnumerable<DepenseMinistereParArticleDto>>> GetDepensesParMinistereAsync(string anneeFiscale, string ministereId)
    {
        // Both values are required, and a blank or whitespace-only value returns 400 before the
        // repository is called.
        if (string.IsNullOrWhiteSpace(anneeFiscale) ||
            string.IsNullOrWhiteSpace(ministereId))
        {
            return BadRequest("L’année fiscale et le ministère sont des champs obligatoires.");
        }

        var depenses = await _publicRepository.GetDepensesParMinistereAsync(anneeFiscale, ministereId);
        // Null and empty results both give 404, so this endpoint never returns an empty list with
        // 200.
        if (depenses == null || !depenses.Any())
        {
            return NotFound($"Aucune dépense trouvée pour l'année fiscale {anneeFiscale} et pour le ministère Id {ministereId}");
        }

        return Ok(depenses);
    }

    /// <summary>
    /// As above, the year follows the literal ministere within the same path segment, for example
    /// nombres/ministereA.
    /// </summary>
    [AllowAnonymous]
    [HttpGet("nombres/ministere{anneeFiscale}")]
    [ProducesResponseType(typeof(TotalMinistereParAnneeFiscaleDto), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
    [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
    public async Task<ActionResult<TotalMinistereParAnneeFiscaleDto>> GetTotalMinistereParAnneeFiscaleAsync(string anneeFiscale)
    {
        if (string.IsNullOrWhiteSpace(anneeFiscale))
        {
            return BadRequest("L'année fiscale est un champ obligatoire.");
        }

        var ministeres = await _publicRepository.GetTotalMinistereParAnneeFiscaleAsync(anneeFiscale);
        // A result whose TotalMinistere is zero also counts as not found, so a zero count is
        // reported as 404 rather than returned.
        if (ministeres == null || ministeres.TotalMinistere == 0)
        {
            return NotFound($"Aucun ministere trouvé pour l'année fiscale {anneeFiscale}.");
        }

        return Ok(ministeres);
    }

    [AllowAnonymous]
    [HttpGet("depenses/total/{anneeFiscale}")]
    [ProducesResponseType(typeof(DepenseGlobalAnneeFiscaleDto), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
    [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
    public async Task<ActionResult<DepenseGlobalAnneeFiscaleDto>> GetDepenseGlobalAnneeFiscaleAsync(string anneeFiscale)
    {
        if (string.IsNullOrWhiteSpace(anneeFiscale))
        {
            return BadRequest("L'année fiscale est un champ obligatoire.");
        }

        var depenses = await _publicRepository.GetDepenseGlobalAnneeFiscaleAsync(anneeFiscale);
        // Only null maps to 404, and a returned DTO is passed through as is, whatever its values.
        if (depenses == null)
        {
            return NotFound($"Aucune dépense trouvée pour l'année fiscale {anneeFiscale}.");
        }

        return Ok(depenses);
    }

    [AllowAnonymous]
    [HttpGet("annees-fiscales")]
    [ProducesResponseType(typeof(IEnumerable<AnneeFiscaleDto>), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
    public async Task<ActionResult<IEnumerable<AnneeFiscaleDto>>> GetAnneesFiscalesAsync()
    {
        // This action takes no input, so there is no 400 path, and only a null or empty list gives
        // 404.
        var annees = await _publicRepository.GetAnneesFiscalesAsync();
        if (annees == null || !annees.Any())
        {
            return NotFound("Aucune année fiscale trouvée.");
        }

        return Ok(annees);
    }

    [AllowAnonymous]
    [HttpGet("ministeres/{anneeFiscale}")]
    [ProducesResponseType(typeof(IEnumerable<MinistereDto>), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
    [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
    public async Task<ActionResult<IEnumerable<MinistereDto>>> GetMinisteresAsync(string anneeFiscale)
    {
        if (string.IsNullOrWhiteSpace(anneeFiscale))
        {
            return BadRequest("L'annee fiscale est un champ obligatoire.");
        }
        var ministeres = await _publicRepository.GetMinisteresAsync(anneeFiscale);
        // An empty list of ministries for the year is treated the same as null.
        if (ministeres == null || !ministeres.Any())
        {
            return NotFound($"Aucun ministere trouvé pour l'annee fiscale {anneeFiscale}.");
        }

        return Ok(ministeres);
    }

    [AllowAnonymous]
    [HttpGet("depenses/total/article/{anneeFiscale}")]
    [ProducesResponseType(typeof(DepenseParArticleDto), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
    [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
    public async Task<ActionResult<IEnumerable<DepenseParArticleDto>>> GetDepenseTotalParArticleAsync(string anneeFiscale)
    {
        if (string.IsNullOrWhiteSpace(anneeFiscale))
        {
            return BadRequest("L'annee fiscale est un champ obligatoire.");
        }

        var depenses = await _publicRepository.GetDepenseTotalParArticleAsync(anneeFiscale);
        // Null and empty both give 404, matching the other list endpoints above.
        if (depenses == null || !depenses.Any())
        {
            return NotFound($"Aucune depense trouvée pour l'annee fiscale {anneeFiscale}.");
        }

        return Ok(depenses);
    }

    [AllowAnonymous]
    [HttpGet("depenses/periode/allocation/{anneeFiscale}")]
    [ProducesResponseType(typeof(IEnumerable<DepenseParPeriodeAllocartionDto>), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
    [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
    public async Task<ActionResult<IEnumerable<DepenseParPeriodeAllocartionDto>>> GetDepenseParPeriodeAllocation(string anneeFiscale)
    {
        if (string.IsNullOrWhiteSpace(anneeFiscale))
        {
            return BadRequest("L'annee fiscale est un champ obligatoire.");
        }

        IEnumerable<DepenseParPeriodeAllocartionDto>? depenses = await _publicRepository.GetDepenseParPeriodeAllocation(anneeFiscale);
        // Unlike the other list endpoints, only null becomes 404 here, and an empty sequence is
        // returned with 200 as an empty array.
        if (depenses == null)
        {
            return NotFound($"Aucune depense trouvée pour l'annee fiscale {anneeFiscale}.");
        }

        return Ok(depenses);
    }

     /// <summary>
     /// Unlike the actions above, this one and the two below have no AllowAnonymous attribute.
     /// </summary>
     [HttpGet("perspective/annee/global")]
     [ProducesResponseType(typeof(PerspectiveBudgetTotalParAnneeDto), StatusCodes.Status200OK)]
     [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
    public async Task<ActionResult<PerspectiveBudgetTotalParAnneeDto>> PerspectiveBudgetTotalParAnnee()
 {
     // This action has no parameters, and 404 is returned only when the repository gives null.
     var result = await _publicRepository.GetPerspectiveBudgetTotalParAnneeAsync();
     if (result == null)
         return NotFound("Aucune donnée budgétaire trouvée.");

     return Ok(result);
 }

    [HttpGet("perspective/article/{articleId}")]
     [ProducesResponseType(typeof(PerspectiveBudgetArticleDto), StatusCodes.Status200OK)]
     [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
     [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
     public async Task<ActionResult<PerspectiveBudgetArticleDto>> PerspectiveBudgetTotalParArticle(string articleId)
     {
         // The blank check runs first, so a lone space gets the required-field message rather than
         // the length message.
         if(string.IsNullOrWhiteSpace(articleId))
         {
             return BadRequest("L'article est un champ obligatoire.");

         }
         // Exactly one character is accepted, so "A" reaches the repository while "AB" returns
         // 400.
         if(articleId.Length != 1)
         {
             return BadRequest("L'article doit avoir une seule caractère.");
         }
         var result = await _publicRepository.GetPerspectiveBudgetTotalParArticleAsync(articleId);

         if (result == null)
             return NotFound("Aucune donnée trouvée pour cet article.");

         return Ok(result);
     }

    [HttpGet("projets/departement/{departementId}")]
    [ProducesResponseType(typeof(ProjetsParDepartementDto), StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status404NotFound)]
    public async Task<ActionResult<ProjetsParDepartementDto>> GetProjetsParDepartement(string departementId)
    {
        // A blank or whitespace-only code stops here, before the length rule is applied.
        if (string.IsNullOrWhiteSpace(departementId))
        {
            return BadRequest("Le code département est requis.");    
        }
        // Exactly two characters are required, so "01" passes while "1" or "001" returns 400, and
        // any two characters, not only digits, reach the repository.
        if(departementId.Length != 2)
        {
            return BadRequest("Le code département doit avoir deux caractères.");
        }
        var result = await _publicRepository.GetProjetsParDepartementAsync(departementId);

        // Only null maps to 404, and any non-null result is returned as is.
        if (result == null)
            return NotFound("Aucun projet trouvé pour ce département.");

        return Ok(result);
    }

}
