/*
 * Carries a field control's integer Id and its Description text.
 */
namespace Prirerix.Common.ApiModels.FieldControl
{
    public class FieldControlApiModel
    {        
        public int Id { get; set; }
        
        public string Description { get; set; }
    }
}
