/*
 * Carries a form tool field's integer Id and its Description text.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.FormToolField
{
    public class FormToolFieldApiModel
    {
        public int Id { get; set; }
        
        public string Description { get; set; }
    }
}
