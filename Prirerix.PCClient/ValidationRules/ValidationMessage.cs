/*
 * Looks up validation messages by key in the Validation resources using the current UI culture; a
 * missing key gives null.
 */
using System.Resources;
using Prirerix.PCClient.Resources.Validation;

namespace Prirerix.PCClient.ValidationRules
{
    public static class ValidationMessage
    {
        public static string GetMessage(string resourceKey)
        {
            return resourceManager.GetString(resourceKey);
        }

        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Validation));
    }
}
