/*
 * Answers read-only HTTP queries on budget expenses for users in the GrandCommis role: expenses of
 * one ministry for a fiscal year, grouped by alinéa or by section, and budget projections by year,
 * by period or by section. Every action runs the same steps in the same order: load the signed-in
 * user through UserManager, re-check the role against that user's stored roles, validate the route
 * values, call IDepenseRepository, then map a null or empty result to 404 and anything else to
 * 200. No state is shared between requests besides the injected services.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using MyApi.Dtos;
using MyApi.IDataRepository;
using MyApi.Models;

namespace MyApi.Controllers
{
    /// <summary>
    /// With [ApiController], a route value that cannot bind, such as a non-numeric periode, makes
    /// the framework return 400 before the action body runs.
    /// </summary>
    [ApiController]
    [Route("api/[controller]")]
    [Authorize(Roles = "GrandCommis")]
    public class DepenseController : ControllerBase
    {
        private readonly ILogger<DepenseController> _logger;
        /// <summary>
        /// Every data read goes through this repository; the controller only validates input and
        /// turns the repository's answer into an HTTP status.
        /// </summary>
        private readonly IDepenseRepository _depenseRepository;
        private readonly UserManager<ApplicationUser> _userManager;

        /// <summary>
        /// All three services come from dependency injection; the controller holds no other state,
        /// so one instance only serves one request.
        /// </summary>
        public DepenseController(ILogger<DepenseController> logger, IDepenseRepository depenseRepository, UserManager<ApplicationUser> userManager)
        {
            _logger = logger;
            _depenseRepository = depenseRepository;
            _userManager = userManager;
        }

        // URL: api/depense/ministere/alinea/{anneeFiscale}/{ministereId}
        // endpoint permettant de récupérer toutes les depenses par alinéa en provenance d'un ministere bien précis
        [HttpGet("ministere/alinea/{anneeFiscale}/{ministereId}")]
        [ProducesResponseType(typeof(IEnumerable<DepenseMinistereParAlineaDto>), StatusCodes.Status200OK)]
        [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
        [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
        [ProducesResponseType(typeof(string), StatusCodes.Status403Forbidden)]
        public async Task<ActionResult<IEnumerable<DepenseMinistereParAlineaDto>>> GetDepensesMinistereParAlineaAsync(string anneeFiscale, string ministereId)
        {
            // The roles come from the user store, not the token, so a role removed after sign-in
            // makes this return Forbid even if the claim is still present.
            ApplicationUser? user = await _userManager.GetUserAsync(User);
            IList<string> roles = await _userManager.GetRolesAsync(user!);
            if (!roles.Contains("GrandCommis"))
            {
                return Forbid();
            }

            // IsNullOrWhiteSpace treats a value like "  " as missing, so it gets 400 instead of
            // being sent to the repository.
            if (string.IsNullOrWhiteSpace(anneeFiscale) || string.IsNullOrWhiteSpace(ministereId))
            {
                return BadRequest("L’annee fiscale et le ministere sont des champs obligatoires.");
            }

            IEnumerable<DepenseMinistereParAlineaDto>? depMinist = await _depenseRepository.GetDepensesMinistereParAlineaAsync(
                anneeFiscale: anneeFiscale,
                ministereId: ministereId
            );

            // An empty collection is treated like null, so a client never gets 200 with an empty
            // array; Any() on a lazy sequence may start enumerating it here before Ok serializes
            // it.
            if (depMinist == null || !depMinist.Any())
            {
                return NotFound($"Aucune depense trouvée pour l'annee fiscale {anneeFiscale} et pour le ministere Id {ministereId}.");
            }


            // The collection is returned as the repository gave it, with no further filtering or
            // sorting here.
            return Ok(depMinist);
        }

        // URL: api/depense/ministere/section/{anneeFiscale}/{ministereId}
        // endpoint permettant de récupérer toutes les depenses par section en provenance d'un ministere bien précis
        [HttpGet("ministere/section/{anneeFiscale}/{ministereId}")]
        [ProducesResponseType(typeof(IEnumerable<DepenseMinistereParSectionDto>), StatusCodes.Status200OK)]
        [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
        [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
        [ProducesResponseType(typeof(string), StatusCodes.Status403Forbidden)]
        public async Task<ActionResult<IEnumerable<DepenseMinistereParSectionDto>>> GetDepensesMinistereParSectionAsync(string anneeFiscale, string ministereId)
        {
            ApplicationUser? user = await _userManager.GetUserAsync(User);
            IList<string> roles = await _userManager.GetRolesAsync(user!);
            if (!roles.Contains("GrandCommis"))
            {
                return Forbid();
            }

            if (string.IsNullOrWhiteSpace(anneeFiscale) || string.IsNullOrWhiteSpace(ministereId))
            {
                return BadRequest("L’annee fiscale et le ministere sont des champs obligatoires.");
            }

            // Same flow as the alinéa endpoint, with only the grouping of the repository result
            // being different.
            IEnumerable<DepenseMinistereParSectionDto>? depMinist = await _depenseRepository.GetDepensesMinistereParSectionAsync(
                anneeFiscale: anneeFiscale,
                ministereId: ministereId
            );

            if (depMinist == null || !depMinist.Any())
            {
                return NotFound($"Aucune depense trouvée pour l'annee fiscale {anneeFiscale} et pour le ministere Id {ministereId}.");
            }

            return Ok(depMinist);
        }

        /// <summary>
        /// Unlike the two endpoints above, no fiscal year is taken from the route; which year is
        /// projected is decided by the repository.
        /// </summary>
        [HttpGet("perspective/annee/{ministereId}")]
        [ProducesResponseType(typeof(PerspectiveBudgetAnneeDto), StatusCodes.Status200OK)]
        [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
        [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
        [ProducesResponseType(typeof(string), StatusCodes.Status403Forbidden)]
        public async Task<ActionResult<PerspectiveBudgetAnneeDto>> PerspectiveBudgetAnnee(string ministereId)
        {
            ApplicationUser? user = await _userManager.GetUserAsync(User);
            IList<string> roles = await _userManager.GetRolesAsync(user!);
            if (!roles.Contains("GrandCommis"))
            {
                return Forbid();
            }

            if (string.IsNullOrWhiteSpace(ministereId))
            {
                return BadRequest("Le ministere est un champ obligatoire.");
            }

            PerspectiveBudgetAnneeDto? depMinist =
                await _depenseRepository.GetPerspectiveBudgetAnneeAsync(ministereId: ministereId);

            // A single object is expected here, so only null means not found.
            if (depMinist == null)
            {
                return NotFound("Aucune depense trouvée pour le ministere Id " + ministereId + ".");
            }

            return Ok(depMinist);
        }

        /// <summary>
        /// periode is bound as an int from the route, so only its range is left to check in the
        /// body.
        /// </summary>
        [HttpGet("perspective/periode/{ministereId}/{periode}")]
        [ProducesResponseType(typeof(PerspectiveBudgetPeriodeAllocationDto), StatusCodes.Status200OK)]
        [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
        [ProducesResponseType(typeof(string), StatusCodes.Status403Forbidden)]
        [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
        public async Task<ActionResult<PerspectiveBudgetPeriodeAllocationDto>> PerspectiveBudgetPeriode(string ministereId, int periode)
        {
            ApplicationUser? user = await _userManager.GetUserAsync(User);
            IList<string> roles = await _userManager.GetRolesAsync(user!);
            if (!roles.Contains("GrandCommis"))
            {
                return Forbid();
            }

            if (string.IsNullOrWhiteSpace(ministereId))
            {
                return BadRequest("Le champ 'ministereId' est obligatoire.");
            }

            // Bounds are inclusive: 1 and 12 pass, while 0, 13 or a negative value return 400
            // without touching the repository.
            if (periode < 1 || periode > 12)
            {
                return BadRequest("La période doit être comprise entre 1 et 12.");
            }



            // The id and the period reach the repository only after both checks have passed.
            PerspectiveBudgetPeriodeAllocationDto? result = await _depenseRepository.GetPerspectiveBudgetPeriodeAsync(ministereId, periode);

            if (result == null)
            {
                // The message does not say whether the ministry or the period matched nothing,
                // because a null result cannot tell them apart.
                return NotFound("Aucune donnée trouvée pour ce ministère ou cette période.");
            }


            return Ok(result);
        }

        [HttpGet("perspective/section/{sectionId}")]
        [ProducesResponseType(typeof(PerspectiveBudgetSectionDto), StatusCodes.Status200OK)]
        [ProducesResponseType(typeof(string), StatusCodes.Status400BadRequest)]
        [ProducesResponseType(typeof(string), StatusCodes.Status403Forbidden)]
        [ProducesResponseType(typeof(string), StatusCodes.Status404NotFound)]
        public async Task<ActionResult<PerspectiveBudgetSectionDto>> PerspectiveBudgetSection(string sectionId)
        {
            ApplicationUser? user = await _userManager.GetUserAsync(User);
            IList<string> roles = await _userManager.GetRolesAsync(user!);
            if (!roles.Contains("GrandCommis"))
            {
                return Forbid();
            }

            if (string.IsNullOrWhiteSpace(sectionId))
            {
                return BadRequest("La section est un champ obligatoire.");
            }

            // Length is counted in UTF-16 chars after the whitespace check, so a 6- or 8-character
            // id returns 400 while any 7-character value, spaces included, goes on to the
            // repository.
            if (sectionId.Length != 7)
            {
                return BadRequest("La section doit avoir 7 caractères.");
            }

            PerspectiveBudgetSectionDto? result =
                await _depenseRepository.GetPerspectiveBudgetSectionAsync(sectionId: sectionId);


            // As with the other projections, only a null result gives 404; the section id is
            // echoed back in the message.
            if (result == null)
            {
                return NotFound("Aucune donnée trouvée pour cette section " + sectionId + ".");
            }

            return Ok(result);
        }
    }
}
