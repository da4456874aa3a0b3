/*
 * Carries one time format as an id paired with its description text.
 */
namespace Prirerix.Common.ApiModels.TimeFormat
{
    public class TimeFormatApiModel
    {
        #region Properties

        public int Id { get; set; }
        public string Description { get; set; } = default!;

        #endregion Properties
    }
}
