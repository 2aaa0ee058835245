using UnityEngine;
using System;

using Config;

/// <summary>
/// Time manager.
/// </summary>
public class TimeManager : Singleton<TimeManager>
{
	#region Delegates
	/// <summary>
	/// Occurs when on time step.
	/// </summary>
	public static event TimeStep OnTimeStep;
	
	/// <summary>
	/// Time step.
	/// </summary>
	public delegate void TimeStep(float time);
	#endregion

	#region Members
	/// <summary>
	/// The plain values follow Time.deltaTime, the real ones ignore timeScale; each pause total is
	/// subtracted from its running time.
	/// </summary>
	private float timePause, pauseStarted, realTimePause, realPauseStarted, time, realTime;
	#endregion

	#region Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="TimeManager"/> class.
	/// </summary>
	protected TimeManager()
	{
	}
	#endregion

	#region Unity Calls
	/// <summary>
	/// Awake this instance.
	/// </summary>
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		
		// Never unsubscribed; this object is meant to live for the whole run.
		GameManager.OnPause += OnPause;
		
		time = Time.time;
		realTime = time;
	}

	/// <summary>
	/// Raises the update event.
	/// </summary>
	private void Update()
	{
		if(OnTimeStep != null)
		{
			// Listeners receive pause-adjusted game time, read before this frame's delta is added.
			OnTimeStep(GetTime());
		}
		//Forces a garbage collection every 30 frames
		if (Time.frameCount%30 == 0)
		{
			// Runs every 30th frame on the main thread, so each run adds to that frame's time.
			System.GC.Collect();
		}
		
		time += GetDeltaTime();
		realTime += GetDeltaTime(true);
	}
	#endregion

	#region Getter

	/// <summary>
	/// Gets the delta time.
	/// </summary>
	/// <returns>The delta time.</returns>
	/// <param name="realDeltaTime">If set to <c>true</c> real delta time.</param>
	public float GetDeltaTime(bool realDeltaTime = false)
	{
		if(!realDeltaTime)
		{
			return Time.deltaTime;
		}
		else
		{
			// Unscaled delta is unaffected by timeScale, including a timeScale of 0.
			return Time.unscaledDeltaTime;
		}
	}

	/// <summary>
	/// Gets the time.
	/// </summary>
	/// <returns>The time.</returns>
	/// <param name="realTime">If set to <c>true</c> real time.</param>
	public float GetTime(bool realTime = false)
	{
		if(!realTime)
		{
			// Example: 100 s counted with 15 s spent paused gives 85.
			return time - timePause;
		}
		else
		{
			return this.realTime - realTimePause;
		}
	}
	
	/// <summary>
	/// Gets the time scale.
	/// </summary>
	/// <returns>The time scale.</returns>
	/// <param name="realTime">If set to <c>true</c> real time.</param>
	public float GetTimeScale(bool realTime = false)
	{
		if(!realTime)
		{
			return Time.timeScale;
		}
		else
		{
			return 1.0f;
		}
	}
	
	/// <summary>
	/// Raises the pause event.
	/// </summary>
	/// <param name="enabled">If set to <c>true</c> enabled.</param>
	private void OnPause(bool enabled)
	{
		if(enabled)
		{
			// Pause start is stored in adjusted time, so subtracting on resume adds only this
			// pause's length.
			pauseStarted = GetTime();
			realPauseStarted = GetTime(true);
		}
		else
		{
			timePause += GetTime() - pauseStarted;
			realTimePause += GetTime(true) - realPauseStarted;
			
			// Reset so a resume without a prior pause adds the full adjusted time, not a stale
			// gap.
			pauseStarted = 0f;
			realPauseStarted = 0f;	
		}
	}
	#endregion
}
