/*
 * Pairs an API client identifier with a login user and records when the pairing was created.
 */
namespace Prirerix.Common.ApiModels.LoginUser;

public class LoginUserApiClientApiModel
{
    public int Id { get; set; }
    public int LoginUserId { get; set; }
    public string? ClientId { get; set; }
    public DateTime DateCreated { get; set; }
}
