/*
 * Text of a cockpit message in one language, linked to its parent by CockpitMessageId and marked
 * as an IGlobalizedEntity.
 */
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model;

[System.Serializable]
public class CockpitMessageInfo : BaseEntity, IGlobalizedEntity
{
    public int Id { get; set; }
    public int CockpitMessageId { get; set; }
    public int LanguageId { get; set; }
    public string Message { get; set; }

    public virtual CockpitMessage CockpitMessage { get; set; }
}
