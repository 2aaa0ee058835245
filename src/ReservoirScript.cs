using UnityEngine;
using System.Collections.Generic;

public class ReservoirScript : CCMonoBehaviour
{
	public UILabel categoryALabel;
	public UILabel categoryBLabel;
	public UILabel categoryCLabel;
	
	public UISprite reservoirSprite;
	
	public GameObject reservoirPointsObject;
	
	private Dictionary<Config.Classroom.testPointCategories, UILabel> categoryLabel = new Dictionary<Config.Classroom.testPointCategories, UILabel>();
	private Dictionary<Config.Classroom.testPointCategories, int> categoryReservoir = new Dictionary<Config.Classroom.testPointCategories, int>();
	
	/// <summary>
	/// The characters BoxCollider. Needed to correctly position the Reservoir
	/// </summary>
	private BoxCollider characterBoxcollider;
	
	/// <summary>
	/// The y reservoir position.
	/// </summary>
	private float yReservoirPosition;
	
	/// <summary>
	/// The full animation.
	/// </summary>
	private EffectAnimation animationEffect;
	
	private UITexture uiTexture;
	
	private CharacterMainController characterMainController;
	
	void Awake()
	{
		// The animation is loaded here so SetReservoirDepth has one before Start; later full or
		// fail effects replace this reference.
		this.animationEffect = Singleton<EffectManager>.Instance.LoadAnimationEffect("ReservoirFull", this.reservoirPointsObject.transform);
		this.animationEffect.Initialize();
	}
	
	void Start()
	{
		this.categoryLabel.Add(Config.Classroom.testPointCategories.A, this.categoryALabel);
		this.categoryLabel.Add(Config.Classroom.testPointCategories.B, this.categoryBLabel);
		this.categoryLabel.Add(Config.Classroom.testPointCategories.C, this.categoryCLabel);
		
		this.characterMainController = this.GetComponent<CharacterMainController>();
		this.characterBoxcollider = this.characterMainController.GetBoxCollider();
		
		if(this.uiTexture == null) 
		{
			this.uiTexture = this.characterMainController.GetAnimationScript().uiTextureComponent;
		}
		// Depth is set before the reservoir dictionary is filled; while the points object is
		// inactive this does nothing.
		this.SetReservoirDepth(this.uiTexture.depth);
		
		foreach (Config.Classroom.testPointCategories testPointCategory in System.Enum.GetValues(typeof(Config.Classroom.testPointCategories)))
		{
			this.categoryReservoir.Add(testPointCategory, 0);
		}
		this.RecalcReservoirPosition();
	}
	
	public Dictionary<Config.Classroom.testPointCategories, int> GetCategoryReservoir()
	{
		return this.categoryReservoir;
	}
	
	/// <summary>
	/// Sets the reservoir depth.
	/// </summary>
	/// <param name="depth">Depth.</param>
	public void SetReservoirDepth(int depth)
	{
		// Layers go above the character: sprite +1, labels +2, effect +3, e.g. depth 10 gives 11,
		// 12 and 13.
		if (this.reservoirPointsObject.activeSelf)
		{
			this.reservoirSprite.depth = depth + 1;
			this.categoryALabel.depth = depth + 2;
			this.categoryBLabel.depth = depth + 2;
			this.categoryCLabel.depth = depth + 2;


			this.animationEffect.SetDepth(depth + 3);
		}
	}
	
	/// <summary>
	/// Sets the state of the reservoir with 
	/// states: true - white, false - grey
	/// </summary>
	/// <param name="state">State.</param>
	public void SetReservoirState(bool state)
	{
		if(state)
		{
			this.reservoirSprite.color = Color.white;
		}
		else
		{
			this.reservoirSprite.color = Color.grey;
		}
	}
	
	/// <summary>
	/// Recalculates the reservoir points. And checks if the reservoir is full;
	/// </summary>
	/// <param name="amount">Amount.</param>
	/// <param name="category">Category.</param>
	public void RecalculateReservoirPoints(int amount, Config.Classroom.testPointCategories category, bool instantAcitvating = false)
	{
		// Caps a positive amount so the reservoir never exceeds what targets still need, e.g. need
		// 5, have 3, add 4: only 2 are added. Negative amounts are not capped and can drive the
		// count below zero.
		if (amount > 0
			&& this.GetTargetsNeededTestPointsSum().ContainsKey(category)
			&& this.GetTargetsNeededTestPointsSum()[category] - this.categoryReservoir[category] - amount < 0)
		{
			amount = Mathf.Max(0, this.GetTargetsNeededTestPointsSum()[category] - this.categoryReservoir[category]);
		}
		
		this.categoryReservoir[category] += amount;
		
		this.categoryLabel[category].text = this.categoryReservoir[category].ToString();
		
		// The points object is only visible while any category holds points.
		if (this.HasReservoirPoints())
		{
			this.reservoirPointsObject.SetActive(true);
			this.SetReservoirDepth(this.uiTexture.depth);
		}
		else
		{
			this.reservoirPointsObject.SetActive(false);
		}
		
		// IsFull is true when no category still has a need, so the effect fires only on the gain
		// that fills the reservoir.
		if (this.IsFull() && amount > 0)
		{
			// A fresh effect is loaded each time the reservoir fills; the previous reference is
			// simply replaced.
			this.animationEffect = Singleton<EffectManager>.Instance.LoadAnimationEffect("ReservoirFull", this.reservoirPointsObject.transform);
			this.animationEffect.Initialize();
			this.animationEffect.GetAnimator().SetTrigger("full");
			MasterAudio.FireCustomEvent("ReservoirFull");
			this.SetReservoirDepth(this.uiTexture.depth);
			//Distribution is full
			if (Singleton<TutorialManager>.Instance.IsInTutorial())
			{
				Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.ReservoirFull);
			}
		}
	}
	
	public void ShowReservoirFail()
	{
		this.reservoirPointsObject.SetActive(true);
		this.animationEffect = Singleton<EffectManager>.Instance.LoadAnimationEffect("ReservoirFailed", this.reservoirPointsObject.transform);
		this.animationEffect.Initialize();
		this.animationEffect.GetAnimator().SetTrigger("fail");
		this.SetReservoirDepth(this.uiTexture.depth);
		// The fail effect is hidden again after 2 seconds.
		this.SafeInvoke("ResetReservoirFail", 2f);
	}
	
	private void ResetReservoirFail()
	{
		this.reservoirPointsObject.SetActive(false);
	}
	
	public Dictionary<Config.Classroom.testPointCategories, int> GetTestPoints()
	{
		return this.categoryReservoir;
	}
	
	/// <summary>
	/// Determines whether this instance has reservoir points.
	/// </summary>
	/// <returns><c>true</c> if this instance has reservoir points; otherwise, <c>false</c>.</returns>
	public bool HasReservoirPoints()
	{
		foreach (KeyValuePair<Config.Classroom.testPointCategories, int> entry in this.categoryReservoir)
		{
			if (entry.Value > 0)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Gets the test point rest reservior.
	/// </summary>
	/// <returns>The test point rest reservior.</returns>
	/// <param name="testPointCategory">Test point category.</param>
	public int GetTestPointRestReservior(Config.Classroom.testPointCategories testPointCategory) 
	{
		Dictionary<Config.Classroom.testPointCategories, int> targetRest = this.GetTargetsNeededTestPointsSum();

		if (targetRest.ContainsKey(testPointCategory))
		{
			// Can be negative if the reservoir holds more than targets currently need, for example
			// after those needs drop.
			return targetRest[testPointCategory] - this.categoryReservoir[testPointCategory];
		}
		else
		{
			return 0;
		}
	}
	
	/// <summary>
	/// Determines whether this instance is full.
	/// </summary>
	/// <returns><c>true</c> if this instance is full; otherwise, <c>false</c>.</returns>
	public bool IsFull()
	{
		// A category no target needs counts as zero rest, so with no target pupils the reservoir
		// is always full.
		foreach (Config.Classroom.testPointCategories category in System.Enum.GetValues(typeof(Config.Classroom.testPointCategories)))
		{
			if (this.GetTestPointRestReservior(category) > 0)
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Gets the targets needed test points sum.
	/// </summary>
	/// <returns>The targets needed test points sum.</returns>
	public Dictionary<Config.Classroom.testPointCategories, int> GetTargetsNeededTestPointsSum() 
	{
		Dictionary<Config.Classroom.testPointCategories, int> testPoints = new Dictionary<Config.Classroom.testPointCategories, int>();
		List<GameObject> tInstances = Singleton<ClassroomRendererManager>.Instance.GetTargetPupils();
		foreach (GameObject tInst in tInstances)
		{
			// Sums every need rest of every target pupil, per category; categories no target needs
			// are left out of the result.
			List<Dictionary<Config.Classroom.testPointCategories, int>> needRest = tInst.GetComponent<TestPointNeedsScript>().GetCurrentNeedRest();
			foreach (Dictionary<Config.Classroom.testPointCategories, int> restPoints in needRest)
			{
				foreach (KeyValuePair<Config.Classroom.testPointCategories, int> values in restPoints)
				{
					if (testPoints.ContainsKey(values.Key))
					{
						testPoints[values.Key] = testPoints[values.Key] + values.Value;
					}
					else
					{
						testPoints.Add(values.Key, values.Value);
					}
				}
			}
		}
		return testPoints;
	}
	
	
	/// <summary>
	/// Determines whether this instance can handle the given testPoints. 
	/// </summary>
	/// <returns><c>true</c> if this instance can handle given the testPoints; otherwise, <c>false</c>.</returns>
	/// <param name="testPoints">Test points.</param>
	/// <param name="ignoreCategory">If set to <c>true</c> ignore category.</param>
	/// <param name="ignoredCategory">Ignored category.</param>
	public bool CanHandleGivenTestPoints(Dictionary<Config.Classroom.testPointCategories, int> testPoints, bool ignoreCategory = false, Config.Classroom.testPointCategories ignoredCategory = Config.Classroom.testPointCategories.A)
	{
		foreach (KeyValuePair<Config.Classroom.testPointCategories, int> values in this.GetTargetsNeededTestPointsSum())
		{
			// Needs testPoints to have an entry for every category targets need, or the indexer
			// throws. Returns true on the first category with both a remaining need and offered
			// points, unless that category is the ignored one.
			if (values.Value - this.categoryReservoir[values.Key] > 0 && testPoints[values.Key] > 0)
			{
				if (!ignoreCategory || (ignoreCategory && ignoredCategory != values.Key))
				{
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Resets the reservoir points.
	/// </summary>
	public void ResetReservoirPoints()
	{
		// Refills every enum category with zero, so the dictionary indexers in this class keep
		// finding their keys.
		this.categoryReservoir.Clear();
		foreach (Config.Classroom.testPointCategories category in System.Enum.GetValues(typeof(Config.Classroom.testPointCategories)))
		{
			this.categoryReservoir.Add(category, 0);
			if (this.categoryLabel.ContainsKey(category))
			{
				this.categoryLabel[category].text = "0";
			}
		}
		this.reservoirPointsObject.SetActive(false);
	}
	
	public void RecalcReservoirPosition()
	{
		//calc new reservoir y-position
		float posY = (this.characterBoxcollider.size.y / 2) -60;
		if (posY != this.yReservoirPosition)
		{
			this.yReservoirPosition = posY;
			Vector3 reservoirPosition = this.reservoirPointsObject.transform.localPosition;
			reservoirPosition.y = this.yReservoirPosition;
			this.reservoirPointsObject.transform.localPosition = reservoirPosition;
		}
	}
}
