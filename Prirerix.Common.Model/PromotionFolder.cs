/*
 * Named folder owned by an organizer, recording who last modified it and when; Promotion refers to
 * folders through FolderId.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
      [Serializable] 
    public class PromotionFolder : BaseEntity 
    { 
        public int Id { get; set; } 
        public int OrganizerId { get; set; } 
        public string FolderName { get; set; } 
        public int ModifiedBy { get; set; } 
        public DateTime ModifiedDate { get; set; }

    } 
} 
