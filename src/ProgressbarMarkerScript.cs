/*
 * Moves a progress-bar marker to the right over a set time, starting from the local position it
 * had in Awake. SetDuration fixes the end point one bar length to the right, and StartMarker
 * records the start time. Update then places the marker by elapsed time while the game is not
 * paused, and stops it once it reaches the end.
 */
using UnityEngine;

public class ProgressbarMarkerScript : CCMonoBehaviour
{
	public Config.Character.uuids uuid = Config.Character.uuids.Cheerleader;

	private Vector3 startPosition = new Vector3(0, 0, 0);
	private Vector3 targetPosition = new Vector3(0, 0, 0);

	private bool isActive = false;
	private float deltaTimer = 0f;
	private float duration = 0f;
	private float startTimeFrame = 0;

	void Awake()
	{
		this.startPosition = this.cachedTransform.localPosition;
	}

	// Update is called once per frame
	void Update()
	{
		if (!Singleton<GameManager>.Instance.IsPaused() && this.isActive)
		{
			Vector3 tmpPosition = cachedTransform.localPosition;
			if (tmpPosition.x < this.targetPosition.x)
			{
				this.deltaTimer = Singleton<TimeManager>.Instance.GetTime() - this.startTimeFrame;
				// Progress is the share of the duration that has passed since StartMarker: with a
				// duration of 10 and 5 seconds elapsed, progress is 0.5, so the marker sits half a
				// bar length right of the start.
				float progess = this.deltaTimer / this.duration;
				Vector3 newPosition = startPosition;
				newPosition.x += progess * Config.Classroom.progressBarLength;
				cachedTransform.localPosition = newPosition;
			}
			else
			{
				this.StopMarker();
				this.deltaTimer = 0;
			}
		}
	}

	public void ResetPosition()
	{
		this.cachedTransform.localPosition = this.startPosition;
	}

	public void SetVisibility(bool state)
	{
		this.cachedGameObject.SetActive(state);
	}

	public void SetDuration(float duration)
	{
		this.duration = duration;
		this.targetPosition = this.startPosition;
		this.targetPosition.x = this.startPosition.x + Config.Classroom.progressBarLength;
	}
	public Config.Character.uuids GetUuid()
	{
		return this.uuid;
	}

	public bool IsInUse()
	{
		return this.isActive;
	}

	public void StartMarker()
	{
		this.isActive = true;
		this.startTimeFrame = Singleton<TimeManager>.Instance.GetTime();
	}

	public void StopMarker()
	{
		this.isActive = false;
		this.startTimeFrame = 0;
	}
}
