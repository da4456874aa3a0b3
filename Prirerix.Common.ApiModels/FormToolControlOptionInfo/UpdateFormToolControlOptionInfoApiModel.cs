/*
 * Inherits the Id range check, so an update request with Id 0 fails validation.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.FormToolControlOptionInfo
{
    public class UpdateFormToolControlOptionInfoApiModel : FormToolControlOptionInfoApiModel
    {
    }
}
