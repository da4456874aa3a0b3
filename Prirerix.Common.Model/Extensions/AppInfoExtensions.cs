/*
 * Builds an app's logo image URL through the shared image URL composer, passing an empty second
 * argument; a null app info throws.
 */
using System;
using Prirerix.Common.StaticResource;

namespace Prirerix.Common.Model.Extensions
{
  public static class AppInfoExtensions
  {
    public static string ComposeLogoImageUrl(this AppInfo appInfo, string imageServerUrl, string imgRouteTemplate)
    {
      if (appInfo == null)
      {
        throw new Exception($"App Info is null");
      }

      return ResourceAccessor.ComposeImageUrlGeneric(appInfo.Logo, "", imageServerUrl, imgRouteTemplate);
    }
  }
}
