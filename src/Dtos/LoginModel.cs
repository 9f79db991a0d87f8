/*
 * Login request body; model validation rejects it when Username or Password is null, empty or only
 * whitespace.
 */
using System.ComponentModel.DataAnnotations;

namespace MyApi.Dtos
{
    public class LoginModel
    {
        [Required]
        public string Username { get; set; }
        [Required]
        public string Password { get; set; }
    }


}
