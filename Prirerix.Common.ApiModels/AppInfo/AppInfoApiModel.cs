/*
 * Carries an app's per-language text: name, type and description, plus the app and language it
 * belongs to. Id must be at least 1 to validate. The entity constructor copies six stored values
 * and does not set LogoImagePath, so that value stays null unless it is assigned later.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.AppInfo;

public class AppInfoApiModel : BaseApiModel
{
    [Required]
    [Range(1, int.MaxValue)]
    public int Id { get; set; }

    public int AppId { get; set; }
    public int LanguageId { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
    public string Description { get; set; }

    public string LogoImagePath { get; set; }

    #region Constructors

    public AppInfoApiModel() { }

    public AppInfoApiModel(Model.AppInfo appInfo)
    {
        Id = appInfo.Id;
        AppId = appInfo.AppId;
        LanguageId = appInfo.LanguageId;
        Name = appInfo.Name;
        Type = appInfo.Type;
        Description = appInfo.Description;
    }
    #endregion Constructors
}
