/*
 * Read-write contract for an event group: id, name, owning organizer and creation time.
 */
using System;
namespace Prirerix.Common.ApiModels.Base.Interfaces;

public interface IEventGroupApiModel
{
	int Id { get; set; }
	string Name { get; set; }
	int OrganizerId { get; set; }
	DateTimeOffset DateCreated { get; set; }
}
