/*
 * Row of seats in a zone, with a number, a display name and a flag for continuous seat selection.
 */
using Prirerix.Common.Model.Base; 
using System.Collections.Generic;
using System;

// ReSharper disable once CheckNamespace
namespace Prirerix.Common.Model 
{ 
      [Serializable] 
    public class Row : BaseEntity 
    { 
        public int Id { get; set; }
        public int ZoneId { get; set; }
        public int RowNr { get; set; }
        public string RowName { get; set; }
        public bool ContinuousSeatSelection { get; set; }
        public virtual Zone Zone { get; set; }
        /// <summary>
        /// Not initialised, so it stays null until it is set or loaded.
        /// </summary>
        public virtual IList<Seat> Seats { get; set; }
    }
}
