/*
 * Reuses the Id-carrying form tool model unchanged, so update requests include Id.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.FormTool
{
    public class UpdateFormToolApiModel : FormToolApiModel
    {
    }
}
