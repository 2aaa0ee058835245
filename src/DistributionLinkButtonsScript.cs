/*
 * Handles the distribution link's abort and pause/resume buttons, showing the resume icon while
 * paused and the pause icon while running.
 */
using UnityEngine;

public class DistributionLinkButtonsScript : CCMonoBehaviour
{
	public GameObject resumeIcon;
	public GameObject pauseIcon;
	
	
	public void Abort()
	{
		SkillDistributionLinkController.Instance.Abort();
	}
	
	
	public void ResumePauseToggle()
	{
		if (SkillDistributionLinkController.Instance.IsPaused())
		{
			SkillDistributionLinkController.Instance.Resume();
			resumeIcon.SetActive(false);
			pauseIcon.SetActive(true);
		}
		else
		{
			SkillDistributionLinkController.Instance.Pause();
			resumeIcon.SetActive(true);
			pauseIcon.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Restores the running icons without changing the controller's pause state.
	/// </summary>
	public void Reset()
	{
		resumeIcon.SetActive(false);
		pauseIcon.SetActive(true);
	}
}
