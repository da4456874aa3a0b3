namespace Prirerix.PCClient.Models
{
    /// <summary>
    /// A paired card terminal, kept as JSON in a user setting; not a stored entity.
    /// </summary>
    public class CreditCardTerminal
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public string PairingCode { get; set; }
    }
}
