/*
 * Map room that loads its own scene when clicked. It is hidden in chapter 1. From chapter 2 on it
 * shows its stored highlight until the first click.
 */
using UnityEngine;

public class RoomScript : RoomStorage
{
	public Config.Scene.uuids roomScene;

	public GameObject highlight;

	private void Awake()
	{
		this.Initialize(this.uuid);
	}

	private void Start()
	{
		if (ProgressStorage.Instance.GetChapter() > 1)
		{
			if (base.IsHighlighted())
			{
				this.Highlight(true);
			}
		}
		else
		{
			this.cachedGameObject.SetActive(false);
		}
	}

	private void OnClick()
	{
		// The highlight is cleared and saved before the scene load starts, so it does not return.
		if (base.IsHighlighted())
		{
			this.Highlight(false);
			this.SetHighlight(false);
			this.SaveStorage();
		}
		Singleton<LoadingScreenManager>.Instance.Load(this.roomScene, string.Empty);
	}

	private void Highlight(bool highlight)
	{
		if (highlight)
		{
			this.highlight.SetActive(true);
		}
		else
		{
			this.highlight.SetActive(false);
		}
	}
}
