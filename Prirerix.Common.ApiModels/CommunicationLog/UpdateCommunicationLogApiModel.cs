/*
 * Same fields and validation as the base mail log shape under a separate type name. Its Range on
 * Id means an update needs an Id of 1 or more to pass validation.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.CommunicationLog
{
    public class UpdateCommunicationLogApiModel : Base.CommunicationLogApiModel
    {
        public UpdateCommunicationLogApiModel() : base() { }

        public UpdateCommunicationLogApiModel(Model.CommunicationLog communicationLog) : base(communicationLog)
        {
        }
    }
}
