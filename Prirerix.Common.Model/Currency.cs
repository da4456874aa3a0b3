/*
 * Plain currency record with an id and ISO code, not derived from BaseEntity.
 */
namespace Prirerix.Common.Model;

[System.Serializable]
public class Currency
{
    public int Id { get; set; }
    public string IsoCode { get; set; }
}
