/*
 * Matches e-mail addresses against one pattern; null is rejected.
 */
namespace Prirerix.Common.Utilities.Constants;

using System.Text.RegularExpressions;

public static class EmailValidator
{
    public const string EmailPattern = @"^[^@\s;,]+@[^@\s;,]+\.[^@\s;,.]{2,}$";

    public static bool IsValidEmail(string email)
    {
        return email != null && Regex.IsMatch(email, EmailPattern);
    }
}
