namespace Prirerix.Common.Utilities.ValidationAttributes;

using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Utilities.Constants;

/// <summary>
/// Valid when empty or an e-mail address.
/// </summary>
public class PrirerixEmailAddressAttribute : ValidationAttribute
{
    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        if (value == null || string.IsNullOrEmpty(value.ToString()) || EmailValidator.IsValidEmail(value.ToString()))
        {
            return ValidationResult.Success;
        }
        return new ValidationResult("Invalid email.");
    }
}

/// <summary>
/// Valid when the value is greater than or equal to the value of the named property (or either is null).
/// </summary>
public class GreaterOrEqualThanAttribute : ValidationAttribute
{
    private readonly string otherProperty;

    public GreaterOrEqualThanAttribute(string otherProperty)
    {
        this.otherProperty = otherProperty;
    }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        var other = validationContext.ObjectType.GetProperty(otherProperty)?.GetValue(validationContext.ObjectInstance);
        if (value is IComparable comparable && other != null && comparable.CompareTo(other) < 0)
        {
            return new ValidationResult($"{validationContext.MemberName} must be greater than or equal to {otherProperty}.");
        }
        return ValidationResult.Success;
    }
}

/// <summary>
/// Valid when empty or an absolute http(s) URL.
/// </summary>
public class ValidateUrlAttribute : ValidationAttribute
{
    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        var url = value?.ToString();
        if (string.IsNullOrEmpty(url)
            || (Uri.TryCreate(url, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)))
        {
            return ValidationResult.Success;
        }
        return new ValidationResult("Invalid url.");
    }
}
