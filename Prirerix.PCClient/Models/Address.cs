/*
 * Defines an address entity built on SyncModel: name, street, contact and seven code fields as
 * settable strings, plus an Organizers collection linking it to organizers.
 */
namespace Prirerix.PCClient.Models
{
	using Base;
	using System.Collections.Generic;

	/// <summary>
	/// Postal and contact address of an organizer, a point of sale or an order's buyer.
	/// </summary>
	public class Address : SyncModel
	{
		#region Methods

		public string CompanyName { get; set; }

		public string CompanyLegalForm { get; set; }

		public string Salutation { get; set; }

		public string Title { get; set; }

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Function { get; set; }

		public string Street { get; set; }

		public string StreetNumber { get; set; }

		public string PostCode { get; set; }

		public string City { get; set; }

		public string Phone { get; set; }

		public string Mobile { get; set; }

		public string Email { get; set; }

		/// <summary>
		/// Code1 through Code7 are free strings; nothing here gives them a meaning or format.
		/// </summary>
		public string Code1 { get; set; }

		public string Code2 { get; set; }

		public string Code3 { get; set; }

		public string Code4 { get; set; }

		public string Code5 { get; set; }

		public string Code6 { get; set; }

		public string Code7 { get; set; }

		#endregion

		#region Navigation

		/// <summary>
		/// Virtual, so EF Core may override it for lazy loading.
		/// </summary>
		public virtual IList<Organizer> Organizers { get; set; }

		#endregion
	}
}
