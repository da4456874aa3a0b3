/*
 * Describes an installable app by identifier, sort position, always-installed and active flags,
 * and provider. Validation needs Id and SortOrder to be at least 1. The entity constructor copies
 * these five values from the stored app.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.App;

public class AppApiModel : BaseApiModel
{
    [Range(1, int.MaxValue)]
    public int Id { get; set; }

    [Range(1, int.MaxValue)]
    public int SortOrder { get; set; }
    public bool AlwaysInstalled { get; set; }
    public bool IsActive { get; set; }
    public string Provider { get; set; }

    #region Constructors

    public AppApiModel() { }

    public AppApiModel(Model.App app)
    {
        Id = app.Id;
        SortOrder = app.SortOrder;
        AlwaysInstalled = app.AlwaysInstalled;
        IsActive = app.IsActive;
        Provider = app.Provider;
    }
    #endregion Constructors
}
