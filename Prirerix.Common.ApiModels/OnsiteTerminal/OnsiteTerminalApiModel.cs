/*
 * Maps an onsite terminal entity to its id and terminal identifier, with an empty constructor for
 * deserialization and one that copies from Model.OnsiteTerminal.
 */
namespace Prirerix.Common.ApiModels.OnsiteTerminal
{
    public class OnsiteTerminalApiModel
    {
        public int Id { get; set; }

        public string TerminalId { get; set; }

        public OnsiteTerminalApiModel()
        {
        }

        public OnsiteTerminalApiModel(Model.OnsiteTerminal onsiteTerminal)
        {
            Id = onsiteTerminal.Id;
            TerminalId = onsiteTerminal.TerminalId;
        }
    }
}
