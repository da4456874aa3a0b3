using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Represents an onsite terminal.
    /// </summary>
    [Serializable]
    public class OnsiteTerminal : BaseEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier for the terminal record.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the terminal identifier.
        /// </summary>
        public string TerminalId { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the creator of this terminal.
        /// </summary>
        public int CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the date and time when this terminal was created.
        /// </summary>
        public DateTime CreatedDate { get; set; }
    }
}
