namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Form tool field an additional event field's answer is saved to.
    /// </summary>
    public enum FormToolFieldEnum
    {
        FirstName = 1,
        LastName = 2,
        Email = 3,
        Phone = 4,
        Company = 5
    }
}
