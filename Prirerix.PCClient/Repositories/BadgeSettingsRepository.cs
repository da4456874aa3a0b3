/*
 * Stores and queries BadgeSettings rows in the shared PcClientDbContext. Writes for a single item
 * go through the base Insert, Update and Delete, and the list methods loop over them. Reads build
 * queries on DbContext.BadgeSettings and return lists or dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class BadgeSettingsRepository : PcClientRepository, IBadgeSettingsRepository
{
   public BadgeSettingsRepository(PcClientDbContext dbContext)
      : base(dbContext)
   {
   }

   public void InsertBadgeSettingsList(IList<BadgeSettings> badgeSettingsList)
   {
      foreach (var badgeSettings in badgeSettingsList)
      {
         InsertBadgeSettings(badgeSettings);
      }
   }

   public void InsertBadgeSettings(BadgeSettings badgeSettings)
   {
      Insert(badgeSettings);
   }

   public void UpdateBadgeSettingsList(IList<BadgeSettings> badgeSettingsList)
   {
      foreach (var badgeSettings in badgeSettingsList)
      {
         UpdateBadgeSettings(badgeSettings);
      }
   }

   public void UpdateBadgeSettings(BadgeSettings badgeSettings)
   {
      Update(badgeSettings);
   }

   public IDictionary<int, BadgeSettings> GetBadgeSettingsByBadgeSettingsIds(List<int> badgeSettingsIds)
   {
      // Keys by BadgeSettingsId, not Id. Rows whose BadgeSettingsId is null are skipped, and two
      // rows sharing one BadgeSettingsId make ToDictionary throw.
      return DbContext.BadgeSettings
         .Where(bs => bs.BadgeSettingsId != null && badgeSettingsIds.Contains((int)bs.BadgeSettingsId!))
         .ToDictionary(bs => (int)bs.BadgeSettingsId!);
   }

   public BadgeSettings GetBadgeSettingsById(int id)
   {
      return DbContext.BadgeSettings.FirstOrDefault(bs => bs.Id == id);
   }

   public IDictionary<int, BadgeSettings> GetBadgeSettingsByIds(List<int> ids)
   {
      return DbContext.BadgeSettings
         .Where(bs => ids.Contains(bs.Id))
         .ToDictionary(bs => bs.Id);
   }

   public IList<BadgeSettings> GetBadgeSettingsByOrganizerId(int organizerId)
   {
      // IsDeleted != true keeps rows where the flag is false or null.
      return DbContext.BadgeSettings.Where(bs => bs.OrganizerId == organizerId && bs.IsDeleted != true).ToList();
   }

   public void DeleteBadgeSettings(IList<BadgeSettings> badgeSettingsList)
   {
      // Clear detaches every entity this context tracks, so the passed instances can be attached
      // for deletion without clashing with copies of the same rows loaded earlier. Any unsaved
      // tracked changes in the context are dropped as well.
      DbContext.ChangeTracker.Clear();
      
      foreach (var badgeSettings in badgeSettingsList)
      {
         Delete(badgeSettings);
      }
   }

   public IList<BadgeSettings> GetBadgeSettingsToSynchronize()
   {
      return DbContext.BadgeSettings.Where(bs => bs.HasToBeSynchronized == true).ToList();
   }
}
