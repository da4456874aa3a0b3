/*
 * Point-of-sale update that carries plain passwords of 1 to 30 characters when given, plus hashed
 * passwords, one pair for the point of sale and one for Prirerix staff.
 */
using Prirerix.Common.ApiModels.Address;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.PointOfSale
{
    public class PointOfSaleUpdateApiModel : Base.PointOfSaleApiModel
    {
        #region Ctor

        [MinLength(1)]
        [MaxLength(30)]
        public string Password { get; set; }

        public string HashedPassword { get; set; }

        [MinLength(1)]
        [MaxLength(30)]
        public string PasswordPrirerix { get; set; }

        public string HashedPasswordPrirerix { get; set; }

        public PointOfSaleUpdateApiModel() { }

        /// <summary>
        /// Copies only the two hashes from the entity; both plain password fields stay null, and
        /// MinLength lets null pass.
        /// </summary>
        public PointOfSaleUpdateApiModel(Model.PointOfSale pointOfSale) : base(pointOfSale)
        {
            HashedPassword = pointOfSale.PasswordHash;
            HashedPasswordPrirerix = pointOfSale.PasswordHashPrirerixStaff;
        }

        #endregion
    }
}
