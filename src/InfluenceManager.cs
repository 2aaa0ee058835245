/*
 * Collects SkillInfluences from every object tagged Teacher in the loaded scene and caches them in
 * a list, which GetSkillInfluences fills lazily.
 */
using UnityEngine;
using System.Collections.Generic;

/**
* @link Singleton
* @brief Manages calculation and communication of the skill influences
*/
public class InfluenceManager : Singleton<InfluenceManager>
{
	List<SkillInfluences> skillInfluenceList = new List<SkillInfluences> ();
	
	protected InfluenceManager ()	{}

    /**
	* @brief Returns the list of SkillInfluences for all teachers in current scene, if list is not empty. Otherwise calculate skill influences first.
	* @return skillInfluencesList
	*/
	public List<SkillInfluences> GetSkillInfluences () {
		// An empty list triggers a recalculation, so a scene whose teachers yield nothing is
		// rescanned on every call; a non-empty cache refreshes only through
		// CalculateSkillInfluences.
		if (skillInfluenceList.Count == 0) {
			CalculateSkillInfluences ();
		} 
		return skillInfluenceList;
	}

     /**
	* @brief Iterates over all teachers to get SkillInfluences and store them in list
	*/
	public void CalculateSkillInfluences () {
		// Clearing first makes each call replace the list rather than append to it.
		skillInfluenceList.Clear ();

		// iterate over teachers in current scene
		foreach (GameObject teacher in GameObject.FindGameObjectsWithTag("Teacher")) {
			//get skill
			ITeacherSkill skill = teacher.GetComponent<TeacherScript> ().GetSkillComponent ();

			// Teachers without a skill component, or whose skill returns no influences, are
			// skipped.
			if (skill != null) {
				SkillInfluences skillInfluenceSet = skill.GetSkillInfluences ();
			
				if (skillInfluenceSet != null) {
					skillInfluenceList.Add (skillInfluenceSet);
				}
			}
		}
	}
}
