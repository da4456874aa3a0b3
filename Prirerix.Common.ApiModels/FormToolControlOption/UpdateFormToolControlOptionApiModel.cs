/*
 * Reuses the Id-carrying control-option model unchanged, so update requests include Id.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.FormToolControlOption
{
    public class UpdateFormToolControlOptionApiModel : FormToolControlOptionApiModel
    {
    }
}
