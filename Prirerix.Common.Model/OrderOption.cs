/*
 * Holds up to twenty-five free-text option values for one order, as Option1 to Option25, with
 * modification audit fields and a navigation back to its Order.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[Serializable]
public class OrderOption : BaseEntity
{
    public int Id { get; set; }
    public int OrderId { get; set; }
    /// <summary>
    /// The options are fixed, numbered string properties, so a twenty-sixth value needs a new
    /// property, and an unset option stays null.
    /// </summary>
    public string Option1 { get; set; }
    public string Option2 { get; set; }
    public string Option3 { get; set; }
    public string Option4 { get; set; }
    public string Option5 { get; set; }
    public string Option6 { get; set; }
    public string Option7 { get; set; }
    public string Option8 { get; set; }
    public string Option9 { get; set; }
    public string Option10 { get; set; }
    public string Option11 { get; set; }
    public string Option12 { get; set; }
    public string Option13 { get; set; }
    public string Option14 { get; set; }
    public string Option15 { get; set; }
    public string Option16 { get; set; }
    public string Option17 { get; set; }
    public string Option18 { get; set; }
    public string Option19 { get; set; }
    public string Option20 { get; set; }
    public string Option21 { get; set; }
    public string Option22 { get; set; }
    public string Option23 { get; set; }
    public string Option24 { get; set; }
    public string Option25 { get; set; }
    /// <summary>
    /// Only modification is audited here; the class declares no creator or creation date.
    /// </summary>
    public int? ModifiedBy { get; set; }
    public DateTime? ModifiedDate { get; set; }
    public virtual Order Order { get; set; }
}
