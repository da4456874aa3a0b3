namespace Prirerix.Common.Utilities.Enumerations.Attributes;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;

/// <summary>
/// Description of an enum member read from a resource class for the current UI culture.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class LocalizedDescriptionAttribute : DescriptionAttribute
{
    private readonly string resourceKey;
    private readonly Type resourceType;

    public LocalizedDescriptionAttribute(string resourceKey, Type resourceType)
    {
        this.resourceKey = resourceKey;
        this.resourceType = resourceType;
    }

    /// <summary>
    /// The resource text stored under the key, or the key when there is none.
    /// </summary>
    public override string Description
    {
        get
        {
            var property = resourceType.GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            var resourceManager = property?.GetValue(null) as ResourceManager ?? new ResourceManager(resourceType);
            try
            {
                return resourceManager.GetString(resourceKey, CultureInfo.CurrentUICulture) ?? resourceKey;
            }
            catch (MissingManifestResourceException)
            {
                return resourceKey;
            }
        }
    }
}
