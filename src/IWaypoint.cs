/// <summary>
/// The script that walks a WaypointScript's path (TeacherScript, CharacterScript or
/// CharacterMainController): told when a target is reached; false means it did not take the
/// status.
/// </summary>
public interface IWaypoint {
	bool SetMovingStatus(WaypointScript.status movingStatus);
}
