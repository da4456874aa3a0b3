namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Kind of payment import file.
    /// </summary>
    public enum ImportTypeEnum
    {
        Csv = 1
    }
}
