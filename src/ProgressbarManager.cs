/*
 * Assigns progress bar markers to running actions and frees them again. Each ordinary character
 * owns one marker from markerList, found by uuid. The janitor takes any free marker from
 * janitorMarkerList, keyed by skill, so several janitor skills can run at once. Registering shows,
 * times and starts the marker, and unregistering stops, resets and hides it, then drops its key.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProgressbarManager : Singleton<ProgressbarManager> {

    public List<ProgressbarMarkerScript> markerList;
    public List<ProgressbarMarkerScript> janitorMarkerList;

    private Dictionary <Config.Character.uuids, ProgressbarMarkerScript> registeredMarker = new Dictionary<Config.Character.uuids, ProgressbarMarkerScript>();
    private Dictionary <Config.Skills.uuids, ProgressbarMarkerScript> registeredJanitorMarker = new Dictionary<Config.Skills.uuids, ProgressbarMarkerScript>();

    /// <summary>
    /// Each key is registered only once: a character or janitor skill that is already registered
    /// gets its running marker back without a restart. Returns null when every janitor marker is
    /// busy; for other characters GetProgressMarker must find a marker for the uuid.
    /// </summary>
    public ProgressbarMarkerScript RegisterMarker(Config.Character.uuids character, float duration, Config.Skills.uuids skill = Config.Skills.uuids.None) {

        if (character != Config.Character.uuids.Janitor) {
            if (!registeredMarker.ContainsKey(character)) {
                ProgressbarMarkerScript markerToActivate = GetProgressMarker (character);
                markerToActivate.SetVisibility (true);
                markerToActivate.SetDuration (duration);
                markerToActivate.StartMarker ();

                registeredMarker.Add(character, markerToActivate);
                return markerToActivate;
            }

            return registeredMarker[character];

        } else {
            if (!registeredJanitorMarker.ContainsKey(skill)) {
                for (int i = 0; i < janitorMarkerList.Count; i++) {
                    // A janitor marker is free only if it is not in use and not already mapped to
                    // another skill.
                    if (janitorMarkerList[i].IsInUse() == false && !registeredJanitorMarker.ContainsValue(janitorMarkerList[i])) {
                        ProgressbarMarkerScript markerToActivate = janitorMarkerList[i];
                        markerToActivate.SetVisibility (true);
                        markerToActivate.SetDuration (duration);
                        markerToActivate.StartMarker ();

                        registeredJanitorMarker.Add(skill, markerToActivate);
                        return markerToActivate;
                    }
                }
            }
            else {
                return registeredJanitorMarker [skill];
            }
        }

        return null;
    }

    public void UnregisterMarker(ProgressbarMarkerScript progressMarker, Config.Skills.uuids skill = Config.Skills.uuids.None) {
        if (progressMarker != null) {
            progressMarker.StopMarker ();
            progressMarker.ResetPosition ();
            progressMarker.SetVisibility (false);

            // A marker uuid of None identifies a janitor marker, whose entry can only be found
            // through the skill argument; any other marker is keyed by its own uuid.
            if (progressMarker.GetUuid () == Config.Character.uuids.None) {
                registeredJanitorMarker.Remove (skill);
            }
            else {
                registeredMarker.Remove (progressMarker.GetUuid ());
            }
        }
    }

    /// <summary>
    /// Returns the first marker whose uuid matches, or null if none does.
    /// </summary>
    public ProgressbarMarkerScript GetProgressMarker(Config.Character.uuids character){
        for(int i = 0 ; i < this.markerList.Count ; i++){
            if(this.markerList[i].GetUuid() == character){
                return this.markerList[i];
            }
        }
        return null;
    }

}
