using UnityEngine;

/// <summary>
/// Touch manager.
/// </summary>
public class TouchManager : Singleton<TouchManager>
{
	#region Delegates

	/// <summary>
	/// Occurs when on touch down.
	/// </summary>
	public event TouchDown OnTouchDown;
	
	/// <summary>
	/// Touch down.
	/// </summary>
	public delegate void TouchDown(int instanceId);

	/// <summary>
	/// Occurs when on touch up.
	/// </summary>
	public event TouchUp OnTouchUp;

	/// <summary>
	/// Touch up.
	/// </summary>
	public delegate void TouchUp();
	#endregion

	#region Member
	/// <summary>
	/// The is touch down.
	/// </summary>
	private bool isTouchDown = false;
	#endregion

	#region Constructor

	/// <summary>
	/// Initializes a new instance of the <see cref="TouchManager"/> class.
	/// </summary>
	public TouchManager()
	{
	}
	#endregion

	#region Unity Calls
	/// <summary>
	/// Raises the update event.
	/// </summary>
	private void Update()
	{
		// Only fires while a listener exists, and only once per press until release.
		if(OnTouchDown != null && !isTouchDown && Input.GetMouseButtonDown(0))
		{
			// Raycast to see if we click on a gameobject with the tag PartyMember
			OnTouchDown(Helper.GetInstanceIdByRaycast("PartyMember"));
			// Set after the call so a press with no release is not reported again.
			isTouchDown = true;
		}
		
		// Release is reported even if the listeners for touch down were removed meanwhile.
		if(isTouchDown && Input.GetMouseButtonUp(0))
		{
			if(OnTouchUp != null)
			{
				OnTouchUp();
			}
			isTouchDown = false;
		}
	}
	#endregion
}
