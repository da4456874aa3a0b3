/*
 * Groups app info models in one list property, which stays null until it is assigned.
 */
using Prirerix.Common.ApiModels.Base;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.AppInfo;

public class AppInfosApiModel
{
    public IList<AppInfoApiModel> AppInfos { get; set; }

    #region Constructors

    public AppInfosApiModel()
    { }
    #endregion Constructors
}
