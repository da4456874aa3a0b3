/*
 * Reuses the base mail log shape unchanged. Both constructors only forward to the base, which
 * copies the log fields from the model.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.CommunicationLog
{
    public class CommunicationLogApiModel : Base.CommunicationLogApiModel
    {
        public CommunicationLogApiModel() : base() { }

        public CommunicationLogApiModel(Model.CommunicationLog communicationLog) : base(communicationLog)
        {
        }
    }
}
