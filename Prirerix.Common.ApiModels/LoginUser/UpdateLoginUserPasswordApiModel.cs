/*
 * Request body for changing a login user's password, validated by data annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.LoginUser;

public class UpdateLoginUserPasswordApiModel
{
    [Required]
    public int LoginUserId { get; set; }

    [Required]
    [MaxLength(30)]
    public string Password { get; set; } = null!;

    /// <summary>
    /// Validation fails unless this equals Password, so leaving it null fails whenever Password is
    /// set.
    /// </summary>
    [Compare(nameof(Password))]
    public string? RepeatPassword { get; set; }
}
