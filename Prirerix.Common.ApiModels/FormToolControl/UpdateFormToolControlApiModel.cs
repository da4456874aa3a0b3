/*
 * Reuses the Id-carrying control model unchanged, so update requests include Id.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.FormToolControl
{
    public class UpdateFormToolControlApiModel : FormToolControlApiModel
    {
    }
}
