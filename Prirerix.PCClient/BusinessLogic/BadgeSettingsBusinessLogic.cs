/*
 * Keeps an organizer's badge settings in a local store and mirrors each change to the remote API
 * whenever VellaTro reports a connection. Settings are held as JSON in SettingsText and converted
 * to the API model before each send. Online writes record the id the server assigns in
 * BadgeSettingsId. Offline writes only set HasToBeSynchronized, and offline deletes of records the
 * server already knows become soft deletes, so SyncBadgeSettingsToOnline can replay them later.
 * SyncBadgeSettings pulls a page of settings from the server and merges it by server id, leaving
 * records with pending local changes alone.
 */
using System.Text.Json;
using Prirerix.Common.ApiModels.BadgeSettings;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

/// <summary>
/// Na ordganizatora može biti više setova postavki (više različitih grafičkih formata 
/// ili veličina štampe za npr Events, Exhibitions, Sports, ...).
/// </summary>
public class BadgeSettingsBusinessLogic : IBadgeSettingsBusinessLogic
{
    /// <summary>
    /// Used only after HasConnectionToApi has been checked; every create, update, delete, count and
    /// fetch against the server goes through this instance.
    /// </summary>
    private readonly VellaTro _vellaTro;
    private readonly IBadgeSettingsRepository _badgeSettingsRepository;

    public BadgeSettingsBusinessLogic(
        VellaTro vellaTro,
        IBadgeSettingsRepository badgeSettingsRepository
        )
    {
        _vellaTro = vellaTro;
        _badgeSettingsRepository = badgeSettingsRepository;
    }

    /// <summary>
    /// Returns 0 when offline rather than falling back to a local count, so the result only ever
    /// reflects the server. When online, the API count runs on the thread pool and this method
    /// blocks on Result until the count arrives.
    /// </summary>
    public int CountBadgeSettingsOfOrganizer(int organizerId)
    {
        if (_vellaTro.HasConnectionToApi == false)
        {
            return 0;
        }
        return Task.Run(() =>
        {
            return _vellaTro.CountBadgeSettings(organizerId);
        }).Result;
    }

    public async Task InsertBadgeSettings(BadgeSettings badgeSettings)
    {
        if (_vellaTro.HasConnectionToApi == true)
        {
            // The JSON in SettingsText is deserialized to BadgeDetails and copied into the API
            // model; UpdateBadgeSettings and SyncBadgeSettingsToOnline repeat the same conversion.
            var badgeDetailsApiModel = new BadgeDetailsApiModel();
            var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(
                    badgeSettings.SettingsText);
            badgeDetailsApiModel.MapBadgeDetails(badgeDetails);
            int? id = await _vellaTro.CreateBadgeSettings(
                badgeSettings.OrganizerId,
                badgeDetailsApiModel);
            // Keeps the server-assigned id. While it is null or not positive, later updates and
            // pushes treat the record as unknown to the server and create it again.
            badgeSettings.BadgeSettingsId = id;
            badgeSettings.HasToBeSynchronized = false;
            badgeSettings.LastTimeSynchronized = DateTime.Now;
        }
        else
        {
            // Saved with no server id and flagged, so the next SyncBadgeSettingsToOnline takes its
            // create path.
            badgeSettings.HasToBeSynchronized = true;
        }

        badgeSettings.IsDeleted = false;
        _badgeSettingsRepository.InsertBadgeSettings(badgeSettings);
        _badgeSettingsRepository.Commit();
    }

    public IList<BadgeSettings> GetBadgeSettingsByOrganizerId(int organizerId)
    {
        return _badgeSettingsRepository.GetBadgeSettingsByOrganizerId(organizerId);
    }

    public async Task DeleteBadgeSettings(int id)
    {
        // Looks up the id given and reads the entry stored under that same key. A null dictionary
        // or a missing key ends the call with nothing removed and no Commit.
        var badgeSettingsToDelete = _badgeSettingsRepository.GetBadgeSettingsByIds([id]);
        if (badgeSettingsToDelete == null)
        {
            return;
        }
        if (!badgeSettingsToDelete.TryGetValue(id, out BadgeSettings? badgeSettings))
        {
            return;
        }

        // BadgeSettingsId is nullable, and the lifted comparison is false for null, so both null
        // and 0 mean the server never had this record. Such a record is simply removed from the
        // local store.
        if (badgeSettings.BadgeSettingsId > 0)
        {
            if (_vellaTro.HasConnectionToApi == true)
            {
                // The remote delete is awaited before the local row is removed, so the local row
                // only goes once the server call has returned.
                await _vellaTro.DeleteBadgeSettings((int)badgeSettings.BadgeSettingsId);
                _badgeSettingsRepository.DeleteBadgeSettings([badgeSettings]);
            }
            else
            {
                // Offline, the row is kept as a soft-deleted, flagged record.
                // SyncBadgeSettingsToOnline later deletes it remotely and then removes it locally.
                badgeSettings.IsDeleted = true;
                badgeSettings.HasToBeSynchronized = true;
                _badgeSettingsRepository.UpdateBadgeSettings(badgeSettings);
            }
        }
        else
        {
            _badgeSettingsRepository.DeleteBadgeSettings([badgeSettings]);
        }
        _badgeSettingsRepository.Commit();
    }

    /// <summary>
    /// Online, a record with a server id gets a remote update and one without gets a remote create,
    /// so records inserted offline are created here. Both paths clear the flag and stamp the sync
    /// time; offline only the flag is set. IsDeleted is reset in every case, so passing a
    /// soft-deleted record revives it.
    /// </summary>
    public async Task UpdateBadgeSettings(BadgeSettings badgeSettings)
    {
        if (_vellaTro.HasConnectionToApi == true)
        {
            if (badgeSettings.BadgeSettingsId > 0)
            {
                var badgeDetailsApiModel = new BadgeDetailsApiModel();
                var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(
                        badgeSettings.SettingsText);
                badgeDetailsApiModel.MapBadgeDetails(badgeDetails);
                await _vellaTro.UpdateBadgeSettings(
                    (int)badgeSettings.BadgeSettingsId,
                    badgeDetailsApiModel
                );
            }
            else
            {
                var badgeDetailsApiModel = new BadgeDetailsApiModel();
                var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(
                        badgeSettings.SettingsText);
                badgeDetailsApiModel.MapBadgeDetails(badgeDetails);
                var id = await _vellaTro.CreateBadgeSettings(
                    badgeSettings.OrganizerId,
                    badgeDetailsApiModel);
                badgeSettings.BadgeSettingsId = id;
            }

            badgeSettings.HasToBeSynchronized = false;
            badgeSettings.LastTimeSynchronized = DateTime.Now;
        }
        else
        {
            badgeSettings.HasToBeSynchronized = true;
        }
        badgeSettings.IsDeleted = false;

        _badgeSettingsRepository.UpdateBadgeSettings(badgeSettings);
        _badgeSettingsRepository.Commit();
    }

    public IDictionary<int, BadgeSettings> GetBadgeSettingsByBadgeSettingsIds(List<int> ids)
    {
        return _badgeSettingsRepository.GetBadgeSettingsByBadgeSettingsIds(ids);
    }

    /// <summary>
    /// Returns null both when the repository returns null and when the key is absent. For example,
    /// asking for id 7 from a dictionary that holds only key 3 gives null.
    /// </summary>
    public BadgeSettings? GetBadgeSettingsById(int id)
    {
        var badgeSettingsById = _badgeSettingsRepository.GetBadgeSettingsByIds([id]);
        if (badgeSettingsById == null)
        {
            return null;
        }
        if (badgeSettingsById.TryGetValue(id, out BadgeSettings? badgeSettings))
        {
            return badgeSettings;
        }
        return null;
    }

    /// <summary>
    /// Pushes every flagged record. A record with a server id that is marked deleted is deleted
    /// remotely and queued for local removal. One with a server id that is not deleted is updated
    /// remotely, and one without a server id is created and takes the returned id. All local writes
    /// are saved in a single Commit after the loop.
    /// </summary>
    public async Task SyncBadgeSettingsToOnline()
    {
        if (_vellaTro.HasConnectionToApi == true)
        {
            var localBadgeSettingsList = _badgeSettingsRepository.GetBadgeSettingsToSynchronize();
            if (localBadgeSettingsList != null && localBadgeSettingsList.Count > 0)
            {
                List<BadgeSettings> badgeSettingsToUpdate = [];
                List<BadgeSettings> badgeSettingsToDelete = [];

                foreach (var localBadgeSettings in localBadgeSettingsList)
                {
                    if (localBadgeSettings.BadgeSettingsId > 0)
                    {
                        if (localBadgeSettings.IsDeleted == true)
                        {
                            await _vellaTro.DeleteBadgeSettings((int)localBadgeSettings.BadgeSettingsId);
                            badgeSettingsToDelete.Add(localBadgeSettings);
                            // Skips the unflagging below because this row is removed locally
                            // instead of updated.
                            continue;
                        }
                        else
                        {
                            var badgeDetailsApiModel = new BadgeDetailsApiModel();
                            var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(
                                    localBadgeSettings.SettingsText);
                            badgeDetailsApiModel.MapBadgeDetails(badgeDetails);
                            await _vellaTro.UpdateBadgeSettings(
                                (int)localBadgeSettings.BadgeSettingsId,
                                badgeDetailsApiModel);
                        }
                    }
                    else
                    {
                        var badgeDetailsApiModel = new BadgeDetailsApiModel();
                        var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(
                                localBadgeSettings.SettingsText);
                        badgeDetailsApiModel.MapBadgeDetails(badgeDetails);
                        // Writing the new id back makes the next push send an update instead of
                        // creating a duplicate.
                        localBadgeSettings.BadgeSettingsId = await _vellaTro.CreateBadgeSettings(
                            localBadgeSettings.OrganizerId,
                            badgeDetailsApiModel);
                    }
                    localBadgeSettings.HasToBeSynchronized = false;
                    localBadgeSettings.LastTimeSynchronized = DateTime.Now;
                    badgeSettingsToUpdate.Add(localBadgeSettings);
                }
                if (badgeSettingsToUpdate.Any() == true || badgeSettingsToDelete.Any() == true)
                {
                    if (badgeSettingsToDelete.Any() == true)
                    {
                        _badgeSettingsRepository.DeleteBadgeSettings(badgeSettingsToDelete);
                    }
                    if (badgeSettingsToUpdate.Any() == true)
                    {
                        _badgeSettingsRepository.UpdateBadgeSettingsList(badgeSettingsToUpdate);
                    }
                    _badgeSettingsRepository.Commit();
                }
            }
        }
    }

    /// <summary>
    /// Fetches the window of the organizer's settings chosen by numberToSkip and numberToTake, for
    /// example skip 20 and take 10 for the third block of ten. The records are then merged by
    /// server id: known ids update the existing local entity and unknown ids become new rows.
    /// </summary>
    public async Task SyncBadgeSettings(int organizerId, int numberToSkip, int numberToTake)
    {
        if (!_vellaTro.HasConnectionToApi) return;

        var badgeSettingsList = await _vellaTro.GetBadgeSettingsByOrganizerId(organizerId, numberToSkip, numberToTake);
        if (badgeSettingsList == null || badgeSettingsList.Count == 0) return;

        // Local copies are looked up by the server Id of each fetched record, and ContainsKey
        // below uses the same key.
        var badgeSettingsIds = badgeSettingsList.Select(bs => bs.Id).ToList();
        var badgeSettingsDictionary = _badgeSettingsRepository.GetBadgeSettingsByBadgeSettingsIds(badgeSettingsIds);
        if (badgeSettingsDictionary == null)
        {
            // A null result counts as no local matches, so every fetched record is queued for
            // insert.
            badgeSettingsDictionary = new Dictionary<int, BadgeSettings>();
        }
        var badgeSettingsForUpdate = new List<BadgeSettings>();
        var badgeSettingsForInsert = new List<BadgeSettings>();
        foreach (var badgeSettingsApiModel in badgeSettingsList)
        {
            bool doContainsKey = badgeSettingsDictionary.ContainsKey(badgeSettingsApiModel.Id);

            var badgeSettings = doContainsKey
                ? badgeSettingsDictionary[badgeSettingsApiModel.Id]
                : new BadgeSettings();
            // No need to update if Event's BadgeSettings locally has to be synchronized.
            if (badgeSettings.HasToBeSynchronized == true) continue;
            // For known ids the remote values are written onto the instance the repository
            // returned, so that same object is passed to UpdateBadgeSettingsList.
            badgeSettings.MapBadgeSettingsApiModel(badgeSettingsApiModel);
            if (doContainsKey)
            {
                badgeSettingsForUpdate.Add(badgeSettings);
            }
            else
            {
                badgeSettingsForInsert.Add(badgeSettings);
            }
        }
        // Commit runs only when at least one record was queued; if every fetched record was
        // skipped as pending, nothing is written.
        if (badgeSettingsForInsert.Any() == true || badgeSettingsForUpdate.Any() == true)
        {
            if (badgeSettingsForInsert.Any() == true)
            {
                _badgeSettingsRepository.InsertBadgeSettingsList(badgeSettingsForInsert);
            }
            if (badgeSettingsForUpdate.Any() == true)
            {
                _badgeSettingsRepository.UpdateBadgeSettingsList(badgeSettingsForUpdate);
            }
            _badgeSettingsRepository.Commit();
        }
    }
}
