/*
 * Page record holding only an integer id and a name.
 */
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class CockpitPage : BaseEntity
{
    public int Id { get; set; }
    public string Name { get; set; }
}
