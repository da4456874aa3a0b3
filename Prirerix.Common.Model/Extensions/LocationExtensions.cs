/*
 * Returns the storage folder for a location's logo and banner images, built from the location id
 * and root path alone with no date part. Both methods make the identical call, so logo and banner
 * share one folder.
 */
using System;
using Prirerix.Common.StaticResource;

namespace Prirerix.Common.Model.Extensions
{
    public static class LocationExtensions
    {
        public static string ComposeLogoImagePath(this Location location, string imageRootPath)
        {
            if (location == null)
            {
                // A null location throws a plain Exception rather than ArgumentNullException.
                throw new Exception("Location is null");
            }
            return StaticResource.ResourceAccessor.ComposeImagePathGeneric(location.Id, imageRootPath);
        }

        public static string ComposeBannerImagePath(this Location location, string imageRootPath)
        {
            if (location == null)
            {
                throw new Exception("Location is null");
            }
            return StaticResource.ResourceAccessor.ComposeImagePathGeneric(location.Id, imageRootPath);
        }
    }
}
