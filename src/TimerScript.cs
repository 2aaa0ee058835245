using UnityEngine;

/// <summary>
/// The mission clock: counts down from the level's mission time while the game runs and ends the
/// mission with GameOverTime at zero. A gadget can freeze it for some seconds.
/// </summary>
public class TimerScript : CCMonoBehaviour {

	/// <summary>
	/// Seconds left of the mission time.
	/// </summary>
	public float timer;
	public UILabel timerLabel;
	public Animator animator;

	private float missionTime;
	private float frozenUntil;

	private void Start() {
		missionTime = Singleton<XMLLevelImporter>.Instance.GetMissionTimer();
		timer = missionTime;
		ShowTime();
	}

	private void Update() {
		if (!Singleton<GameManager>.Instance.IsPaused() && !Singleton<ClassroomManager>.Instance.IsGameOver() && frozenUntil <= Singleton<TimeManager>.Instance.GetTime()) {
			timer -= Singleton<TimeManager>.Instance.GetDeltaTime();

			if (timer <= 0f) {
				timer = 0f;
				Singleton<ClassroomManager>.Instance.GameOver(ClassroomManager.status.GameOverTime);
			}
			ShowTime();
		}
	}

	/// <summary>
	/// The share of the mission time still left, from 1 to 0: the debriefing grades a success A+
	/// when more than 60% is left, A otherwise, as its time bonus grows with the time left.
	/// </summary>
	public float GetPercentageDone() {
		return timer / missionTime;
	}

	/// <summary>
	/// The clock stands still for that many seconds of game time.
	/// </summary>
	public void FreezeTime(float seconds) {
		frozenUntil = Singleton<TimeManager>.Instance.GetTime() + seconds;
	}

	public void StartTimerAnimation() {
		animator.SetTrigger("start");
	}

	private void ShowTime() {
		timerLabel.text = Format.IntToMinutes(Mathf.CeilToInt(timer));
	}
}
