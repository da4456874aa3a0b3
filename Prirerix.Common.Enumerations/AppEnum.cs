namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Identifies an "application" in the database.
    /// Important: Always use value smaller than 100, as the values are used as database keys.
    /// Make sure to have a value for every used key propagated to the database already!
    /// </summary>
    public enum AppEnum
    {
        /// <summary>
        /// Values are database keys. They must stay below 100 and already exist in the database
        /// before use. Never renumber them.
        /// </summary>
        Hubspot = 1,
        RestAPI = 2,    // Rest Api
        Webhooks = 3,    // Webhooks
        RailAway = 4,    // RailAway
        Guidle = 5,    // Guidle
        Mailchimp = 6,    // Mailchimp
        Brevo = 7,    // Brevo
        BpEvent = 8,    // BpEvent
        ChannelManager = 9,  // Channel-Manager (e.g. Reservation.de)
        /// <summary>
        /// The next app takes 11. Add its database row before shipping the member.
        /// </summary>
        Naut = 10,   // Naut - stock management system
    }
}
