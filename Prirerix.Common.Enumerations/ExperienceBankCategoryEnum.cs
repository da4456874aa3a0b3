/*
 * Names eighteen ExperienceBank categories numbered 1 to 18 with no gaps and no descriptions. Zero
 * matches no member, and the next free value is 19.
 */
namespace Prirerix.Common.Enumerations
{
    public enum ExperienceBankCategoryEnum
    {
        WalkingHikingTours = 1,
        WatersportsTours = 2,
        BikingTours = 3,
        AttractionsMuseumsGalleriesAquariums = 4,
        AdrenalineActivities = 5,
        AirborneExperiences = 6,
        VehicleTours = 7,
        EventsShows = 8,
        EquipmentGearRental = 9,
        NaturalAttractions = 10,
        SpecialInterest = 11,
        ThemeParks = 12,
        FamilyExperiences = 13,
        FoodWineTours = 14,
        NightlifeExperiences = 15,
        Transportation = 16,
        Miscellaneous = 17,
        SightseeingTours = 18,
    }
}
