/*
 * Promotion folder with a long id and a name; the mapping constructor copies both from the domain
 * PromotionFolder.
 */
namespace Prirerix.Common.ApiModels.PromotionFolder
{
    public class PromotionFolderApiModel
    {
        public long Id { get; set; }

        public string FolderName { get; set; }

        public PromotionFolderApiModel() { }

        public PromotionFolderApiModel(Common.Model.PromotionFolder promotionFolder)
        {
            Id = promotionFolder.Id;
            FolderName = promotionFolder.FolderName;
        }
    }
}
