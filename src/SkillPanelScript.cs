/*
 * Shows one skill in a selection panel. SetSkillToPanel sets the icon, its ghost copy and the
 * localized name, and switches the in-use and new markers. A touch down on the panel's collider is
 * passed to the drag script only while the panel is enabled. SetSkillPanelStatus sets that state
 * and greys the icon and background when disabled.
 */
using UnityEngine;

public class SkillPanelScript : CCMonoBehaviour
{
	public UISprite skillIcon;
	public UISprite skillIconGhost;
	public UILabel skillLabel;
	public GameObject skillAlreadyInUse;
	public GameObject skillIsNewSkill;
	public UISprite skillPanelBackground;
	
	private SkillSelectionDragScript dragScript;
	
	private Config.Skills.uuids skillUuid = Config.Skills.uuids.Bees;
	
	/// <summary>
	/// Starts true; OnTouchDown checks it and GetPanelStatus returns it.
	/// </summary>
	private bool enabled = true;
	
	void Start()
	{
		this.dragScript = this.GetComponent<SkillSelectionDragScript>();
		// Replaces any skillIcon set in the inspector with this object's UISprite. A
		// SetSkillToPanel call made before Start would have written to the earlier sprite.
		this.skillIcon = this.GetComponent<UISprite>();
		Singleton<TouchManager>.Instance.OnTouchDown += new TouchManager.TouchDown(this.OnTouchDown);
	}
	
	
	public void SetSkillToPanel(Config.Skills.uuids uuid, bool alreadyInUse = false, bool isNewSkill = false)
	{
		this.skillUuid = uuid;
		this.skillIcon.spriteName = "Skill"+uuid;
		this.skillIconGhost.spriteName = "Skill" + uuid;
		// The None skill still gets its sprite names, but its label is hidden instead of being
		// looked up.
		if (uuid == Config.Skills.uuids.None)
		{
			this.skillLabel.gameObject.SetActive(false);
		}
		else
		{
			this.skillLabel.text = Singleton<LanguageManager>.Instance.GetText("Skills:"+uuid);
			this.skillLabel.gameObject.SetActive(true);
		}
		this.skillAlreadyInUse.SetActive(alreadyInUse);
		this.skillIsNewSkill.SetActive(isNewSkill);
	}

	public Config.Skills.uuids GetSkillUuid(){
		return this.skillUuid;
	}
	
	/// <summary>
	/// Raises the touch down event.
	/// </summary>
	void OnTouchDown(int instanceId)
	{ 
		if(this.enabled && this.collider.GetInstanceID() == instanceId){
			this.dragScript.TriggerOnTouchDown();
		}
	}
	
	private void OnDestroy(){
		try 
		{
			Singleton<TouchManager>.Instance.OnTouchDown -= new TouchManager.TouchDown(this.OnTouchDown);
		}
		catch (UnityException e)
		{
		}
	}

	public void SetSkillPanelStatus(bool status)
	{
		this.enabled = status;

		if (this.enabled)
		{
			this.skillIcon.color = Color.white;
			this.skillPanelBackground.color = Color.white;
		}
		else
		{
			this.skillIcon.color = Color.gray;
			this.skillPanelBackground.color = Color.gray;
		}
	}

	public bool GetPanelStatus()
	{
		return this.enabled;
	}
}
