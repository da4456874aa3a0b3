/*
 * Adds nothing to the base control-option model, so create requests use it unchanged.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.FormToolControlOption
{
    public class CreateFormToolControlOptionApiModel: Base.FormToolControlOptionApiModel
    {
    }
}
