/*
 * Pairs an email type identifier with its description text.
 */
namespace Prirerix.Common.ApiModels.EmailType
{
    public class EmailTypeApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }
}
