using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.IdentityModel.Tokens;
using MyApi.Dtos;
using MyApi.Models;

namespace MyApi.Controllers
{
    /// <summary>
    /// Issues the bearer tokens that the other controllers check, creates accounts and tells the
    /// signed-in user who they are.
    /// </summary>
    [ApiController]
    [Route("api/[controller]")]
    public class AuthController : ControllerBase
    {
        private readonly UserManager<ApplicationUser> _userManager;
        private readonly RoleManager<IdentityRole> _roleManager;
        private readonly IConfiguration _configuration;

        public AuthController(UserManager<ApplicationUser> userManager, RoleManager<IdentityRole> roleManager, IConfiguration configuration)
        {
            _userManager = userManager;
            _roleManager = roleManager;
            _configuration = configuration;
        }

        // URL: api/auth/login
        [AllowAnonymous]
        [HttpPost("login")]
        [ProducesResponseType(StatusCodes.Status200OK)]
        [ProducesResponseType(typeof(string), StatusCodes.Status401Unauthorized)]
        public async Task<IActionResult> Login(LoginModel model)
        {
            ApplicationUser? user = await _userManager.FindByNameAsync(model.Username);
            if (user == null || !await _userManager.CheckPasswordAsync(user, model.Password))
            {
                return Unauthorized("Nom d'utilisateur ou mot de passe incorrect.");
            }

            // NameIdentifier carries the user id, so that UserManager.GetUserAsync finds the user
            // again from the token; one role claim is added for each Identity role.
            var claims = new List<Claim>
            {
                new Claim(ClaimTypes.NameIdentifier, user.Id),
                new Claim(ClaimTypes.Name, user.UserName!)
            };
            claims.AddRange((await _userManager.GetRolesAsync(user)).Select(role => new Claim(ClaimTypes.Role, role)));

            var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_configuration["Jwt:Key"]!));
            var token = new JwtSecurityToken(
                claims: claims,
                expires: DateTime.UtcNow.AddHours(1),
                signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256));

            return Ok(new { token = new JwtSecurityTokenHandler().WriteToken(token) });
        }

        // URL: api/auth/register
        [Authorize(Roles = "Admin")]
        [HttpPost("register")]
        [ProducesResponseType(typeof(string), StatusCodes.Status200OK)]
        [ProducesResponseType(StatusCodes.Status400BadRequest)]
        public async Task<IActionResult> Register(RegisterModel model)
        {
            if (!await _roleManager.RoleExistsAsync(model.Role))
            {
                return BadRequest($"Le rôle {model.Role} n'existe pas.");
            }

            var user = new ApplicationUser
            {
                UserName = model.Username,
                Email = model.Email,
                Prenom = model.Prenom,
                Nom = model.Nom,
                Sexe = model.Sexe,
                NIF = model.NIF,
                NINU = model.NINU,
                PhoneNumber = model.PhoneNumber,
                MinistereId = model.MinisterId,
                SectionId = model.SectionId,
                CreationDate = DateTime.UtcNow,
                CreationUser = User.Identity!.Name!
            };

            IdentityResult result = await _userManager.CreateAsync(user, model.Password);
            if (!result.Succeeded)
            {
                return BadRequest(result.Errors);
            }

            await _userManager.AddToRoleAsync(user, model.Role);
            return Ok($"L'utilisateur {model.Username} a été créé avec le rôle {model.Role}.");
        }

        // URL: api/auth/me
        [Authorize]
        [HttpGet("me")]
        [ProducesResponseType(typeof(UserInfoDto), StatusCodes.Status200OK)]
        public async Task<ActionResult<UserInfoDto>> Me()
        {
            ApplicationUser user = (await _userManager.GetUserAsync(User))!;

            return Ok(new UserInfoDto
            {
                Nom = user.Nom,
                Prenom = user.Prenom,
                Sexe = user.Sexe,
                Email = user.Email!,
                PhoneNumber = user.PhoneNumber!,
                MinistereId = user.MinistereId,
                SectionId = user.SectionId,
                Roles = (await _userManager.GetRolesAsync(user)).ToList()
            });
        }
    }
}
