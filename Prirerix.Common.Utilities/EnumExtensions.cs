namespace Prirerix.Common.Utilities.Enumerations.Extensions;

using System;
using System.ComponentModel;

/// <summary>
/// Enum extension helpers.
/// </summary>
public static class EnumExtensions
{
    /// <summary>
    /// Gets the description associated with the <see cref="System.Enum"/> value, if specified.
    /// </summary>
    /// <param name="enumValue">The enum value.</param>
    /// <returns>The <see cref="DescriptionAttribute.Description"/> associated with the <see cref="Enum"/> value, if specified. Otherwise, the <see cref="Enum.ToString()"/> is used.</returns>
    public static string GetDescription(this Enum enumValue)
    {
        // ToString yields a member name only for a single defined value. An undefined value such
        // as (MyEnum)42, or a flags combination like "Read, Write", names no field, so it falls
        // back to the plain string.
        var member = enumValue.GetType().GetField(enumValue.ToString());
        if (member == null)
        {
            return enumValue.ToString();
        }
        var attributes = (DescriptionAttribute[])member.GetCustomAttributes(typeof(DescriptionAttribute), false);
        // Only attributes declared directly on the field count, because inherit is false. Without
        // any, the name is returned.
        if (attributes.Length == 0)
        {
            return enumValue.ToString();
        }
        // ReSharper disable once PossibleNullReferenceException
        return attributes[0].Description;
    }

    /// <summary>
    /// Gets an Attribute <see cref="Attribute"/> instance of the specified type applied to the specified enumeration value.
    /// </summary>
    /// <typeparam name="T">The type of attribute to retrieve.</typeparam>
    /// <param name="enumVal">The enum value.</param>
    /// <returns>An <see cref="Attribute"/> instance of the specified type applied to the specified <see cref="Enum"/> value. Otherwise, returns null.</returns>
    public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
    {
        // GetMember returns an empty array rather than null when the name matches no member.
        var members = enumVal.GetType().GetMember(enumVal.ToString());
        if (members.Length == 0)
        {
            return null;
        }
        Attribute[] attributes = (Attribute[])members[0].GetCustomAttributes(typeof(T), false);
        // When several attributes of T are applied, only the first is returned.
        return attributes.Length > 0 ? (T)attributes[0] : null;
    }
}
