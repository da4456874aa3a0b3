/*
 * Stores one setting as a nullable text key and a text value.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class UserSetting : BaseModel
    {
        public string? Key { get; set; }
        public string? Value { get; set; }
    }
}
