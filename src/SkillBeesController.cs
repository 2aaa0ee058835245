/*
 * Runs the bees skill. Execute checks the single-use state, then ActivateBees starts the cooldown,
 * plays a sound and spawns one bees object per distractable character with a valid target tag.
 * Each bees object is placed from the front vent and handed its target. The prefab and vent are
 * looked up once in Awake. The allreadyUsed flag, set on every activation, is what Execute and
 * IsUsable read to block a second use of a single-use skill.
 */
using UnityEngine;

public class SkillBeesController : SkillBeesStorage, ISkillController
{
	private bool allreadyUsed = false;
	private Object beesObject;
	private GameObject ventObject;
	
	/******* public *******/
	
	protected override void Awake()
	{
		base.Awake();
		
		// load objects
		beesObject = Resources.Load("Prefabs/Classroom/"+Config.Skill.Bees.beesName);
		ventObject = GameObject.FindGameObjectWithTag("FrontVent");
	}
	
	public void Execute()
	{
		// Passes for multi-use skills, or for single-use ones not yet fired.
		if (IsSingleUse() && allreadyUsed == false || IsSingleUse() == false)
		{
			ActivateBees();
			
			// generate achievement for using skills
			AddingUsageCounter();
			
			// The achievement unlocks once the usage counter reaches 10, but never in a Practice
			// mission.
			if (GetUsageCounter() >= 10 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedSpecialAbility10Times, true);
		}
	}
	
	public void ActivateBees()
	{
		ActivateCooldown();
		MasterAudio.FireCustomEvent("Bees");
		StartBees();		
		allreadyUsed = true;
	}
	
	/******* private *******/
	
	private void StartBees()
	{
		foreach (string tag in GetValidTargetTags())
		{
			GameObject[] target = GameObject.FindGameObjectsWithTag(tag);
			
			for(int i = 0;i < target.Length;i++) 
			{
		        if (target[i] != null)
				{
					TeacherScript teacherScript = target[i].GetComponent<TeacherScript>();
					
					// Characters without a TeacherScript, and teachers with no skill component,
					// always qualify. Only teachers whose skill component reports undistractable
					// are skipped.
					if (teacherScript == null || (teacherScript != null && teacherScript.GetSkillComponent() != null && teacherScript.GetSkillComponent().IsUnDistractable() == false) || (teacherScript != null && teacherScript.GetSkillComponent() == null))
					{		        
						GameObject tmpBeesObj = (GameObject) Instantiate(beesObject);
						
						// Scale is saved before reparenting and restored below, since assigning
						// transform.parent keeps the world scale and would change the local one.
						Vector3 tmpLocalScale = tmpBeesObj.transform.localScale;
						tmpBeesObj.transform.parent = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform;
					
						Vector3 tmpVentPosition = ventObject.transform.localPosition;
						Vector3 tmpCharacterPosition = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform.localPosition;
					
						// flip
						Vector3 tmpBeesPosition = new Vector3(0,0,0);
						// Yields the vent's position minus the character root's, for example root
						// x 5 and vent x 8 give 3; z stays 0.
						tmpBeesPosition.x = (tmpCharacterPosition.x - tmpVentPosition.x) * -1;
						tmpBeesPosition.y = (tmpCharacterPosition.y - tmpVentPosition.y) * -1;
						
						tmpBeesObj.transform.localPosition = tmpBeesPosition;
						tmpBeesObj.transform.localScale = tmpLocalScale;
					
						BeesScript beesScript = tmpBeesObj.GetComponent<BeesScript>();
						beesScript.SetData(this, target[i]);
						beesScript.StartMoving();
					}
				}
		    }	
		}
	}
	
	public bool IsUsable()
	{
		// Multi-use skills stay usable after the first use.
		if (allreadyUsed == false || IsSingleUse() == false)
			return true;
		return false;
	}
	
	public void Abort()
	{
		;
	}
	
	
	
	/******** implementing interface ********/
	
	float ISkillController.GetCooldownUntil()
	{
		return GetCooldownUntil();
	} 
	
	int ISkillController.GetCharge()
	{
		return GetCharge();
	} 

	Config.Skills.uuids ISkillController.GetUuid()
	{
		return GetUuid();
	}
	
	void ISkillController.Recalculate()
	{
		Recalculate();
	}
	
}
