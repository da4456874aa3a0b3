/*
 * Content record with 64-bit ids that points to a tree id and holds approved XML as text.
 */
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class ContentEntry : BaseEntity
{
    public long Id { get; set; }

    public long TreeId { get; set; }

    public string ContentApprovedXml { get; set; }
}
