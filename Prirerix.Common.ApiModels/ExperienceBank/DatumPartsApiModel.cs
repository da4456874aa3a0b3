/*
 * Declares four classes: Destination, Route, Addon and TicketCategory, none with members.
 */
namespace Prirerix.Common.ApiModels.ExperienceBank
{
    public class Destination
    {
    }

    public class Route
    {
    }

    public class Addon
    {
    }

    public class TicketCategory
    {
    }
}
