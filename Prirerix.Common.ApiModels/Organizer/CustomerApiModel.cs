/*
 * Customer view built from an organizer: the base class supplies all organizer fields, and this
 * class adds a list of order ids.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Address;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.Organizer
{
    public class CustomerApiModel : Base.OrganizerApiModel
    {
        #region Properties

        public IList<int> OrderIds { get; set; }

        #endregion

        #region Ctor

        public CustomerApiModel() { }

        /// <summary>
        /// Only the base constructor copies data; OrderIds stays null until a caller sets it.
        /// </summary>
        public CustomerApiModel(Model.Organizer organizer) : base(organizer)
        { }

        #endregion
    }
}
