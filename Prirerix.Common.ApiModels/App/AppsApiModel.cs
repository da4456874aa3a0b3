/*
 * Holds a list of app models; unlike the single app model, it has no base class.
 */
using Prirerix.Common.ApiModels.Base;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.App;

public class AppsApiModel
{
    public IList<AppApiModel> Apps { get; set; }

    #region Constructors

    public AppsApiModel()
    { }
    #endregion Constructors
}
