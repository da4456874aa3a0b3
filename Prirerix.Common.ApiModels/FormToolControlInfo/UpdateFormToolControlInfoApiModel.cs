/*
 * Reuses the Id-carrying control-info model unchanged, so update requests include Id.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.FormToolControlInfo
{
    public class UpdateFormToolControlInfoApiModel : FormToolControlInfoApiModel
    {
    }
}
