/*
 * Turns a LoginUser into the claim list for an identity: user name, id, display and split names,
 * one claim per right and per tenant, and a language. Names come from the optional Address and
 * fall back to Username. Each right becomes a claim type that carries its scope, with the scope id
 * as the value.
 */
using System.Collections.Generic;
using System.Security.Claims;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class LoginUserExtensions
    {
        public static IList<Claim> GetLoginUserClaims(this LoginUser loginUser)
        {
            // The display name is "First Last" when both names are set, just the first name when
            // only that is set, and Username when neither is set. For example, Anna and Meier give
            // "Anna Meier".
            var name = (!string.IsNullOrEmpty(loginUser.Address?.FirstName) || !string.IsNullOrEmpty(loginUser.Address?.LastName))
                ? loginUser.Address?.FirstName + (string.IsNullOrEmpty(loginUser.Address?.LastName) ? "": (" " + loginUser.Address?.LastName))
                : loginUser.Username;

            var givenName = loginUser.Address?.FirstName != null ? loginUser.Address?.FirstName : "";
            var familyName = loginUser.Address?.LastName != null ? loginUser.Address?.LastName : "";

            // Without a first name, the whole display name moves into given_name and family_name
            // is cleared. For example, no Address and Username "jdoe" give name and given_name
            // "jdoe" and an empty family_name.
            if (string.IsNullOrEmpty(givenName))
            {
                givenName = name;
                familyName = "";
            }

            // The long type string equals ClaimTypes.NameIdentifier, so standard identity code
            // reads the user id from it. Claim's constructor rejects null values, so Username must
            // be set.
            var claims = new List<Claim>()
            {
                new Claim("username", loginUser.Username),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier", loginUser.Id.ToString()),
                new Claim("name", name),
                new Claim("given_name", givenName),
                new Claim("family_name", familyName)
            };

            // Event scope wins over organizer scope when both ids are set. A right with neither id
            // becomes system wide with the value "0". The claim type is the right's Description
            // followed by the scope, so the same right yields a different type for each scope.
            foreach (var loginUserRight in loginUser.LoginUserRights)
            {
                var scopeDescription = RightScopeEnum.RightScopeSystemWide;
                var scopeId = 0;
                if (loginUserRight.EventId.HasValue)
                {
                    scopeDescription = RightScopeEnum.RightScopeEvent;
                    scopeId = (int)loginUserRight.EventId;
                }
                else if (loginUserRight.OrganizerId.HasValue)
                {
                    scopeDescription = RightScopeEnum.RightScopeOrganizer;
                    scopeId = (int)loginUserRight.OrganizerId;
                }
                var loginUserRightClaim = new Claim(loginUserRight.Right.Description + scopeDescription, scopeId.ToString());
                claims.Add(loginUserRightClaim);
            }

            // Each tenant adds a separate "tenant" claim, so a user in several tenants carries
            // several claims of that type.
            foreach (var loginUserTenant in loginUser.LoginUserTenants)
            {
                var loginUserTenants = new Claim("tenant", loginUserTenant.TenantId.ToString());
                claims.Add(loginUserTenants);
            }

            // Add Language ID
            var languageClaim = new Claim("language", (loginUser.Address?.LanguageId ?? (int)LanguageEnum.German).ToString());
            claims.Add(languageClaim);

            // The language claim holds the address's LanguageId, or the number of
            // LanguageEnum.German when the address or its LanguageId is null.
            return claims;
        }
    }
}
