namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Identifies an app field, that can be synchronized.
    /// </summary>
    public enum AppFieldEnum
    {
        /// <summary>
        /// Only Salutation is explicit. The rest count up from it, so inserting a member shifts
        /// every later value.
        /// </summary>
        Salutation = 1,
        Title,
        FirstName,
        LastName,
        Phone,
        Mobile,
        Company,
        Street,
        City,
        PostCode,
        Country,
        Language,
        LastEvent,
        LastTickets,
        LastEventDate,
        /// <summary>
        /// Address is 16. Append new fields after it to keep the earlier values.
        /// </summary>
        Address
    }
}
