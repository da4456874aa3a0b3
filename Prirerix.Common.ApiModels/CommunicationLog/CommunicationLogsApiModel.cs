/*
 * Wraps a list of communication log models. The constructor leaves the list null until a caller
 * assigns it.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.CommunicationLog
{
    public class CommunicationLogsApiModel : BaseApiModel
    {
        public IList<CommunicationLogApiModel> CommunicationLogs { get; set; }

        public CommunicationLogsApiModel() : base()
        {

        }
    }
}
