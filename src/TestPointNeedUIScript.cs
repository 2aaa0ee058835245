/*
 * Shows a character's test-point need bubble once a delay has passed. The delay is 10 seconds by
 * default, or the value given to SetTimeBeforeShowing, and the bubble appears outside the tutorial
 * or at tutorial step "1_4_4". It plays a help animation, then shows the container and dots two
 * seconds later. Awake maps the category A, B and C labels so callers address them by category.
 * InitializeTestPointLabels and UpdateTestPointLabel fill those labels from passed values and from
 * needs read from TestPointNeedsScript. SetFinished hides the bubble, then uses timed invokes to
 * swap the save visuals for a finished check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TestPointNeedUIScript : CCMonoBehaviour
{
	public UISprite 													container;
	public UISprite														bubble;
	public UILabel														categoryANeedRest;
	public UILabel														categoryBNeedRest;
	public UILabel														categoryCNeedRest;
	public UILabel														categoryANeed;
	public UILabel														categoryBNeed;
	public UILabel														categoryCNeed;
	public UILabel														categoryASeparator;
	public UILabel														categoryBSeparator;
	public UILabel														categoryCSeparator;
	public List<UISprite>												dotList;
	public List<Vector3>												dotPositionOneNeed							= new List<Vector3>();
	public List<Vector3>												dotPositionsTwoNeeds						= new List<Vector3>();
	public List<Vector3>												dotPositionsThreeNeeds						= new List<Vector3>();
	public GameObject													dotContainer;
	public EffectAnimation												effectAnimation;
	public List<Animator>												needQuantityList;
	public UISprite														finishedOverlay;
	public UISprite														finishedCheck;

	public GameObject													saveCheck;
	public GameObject													saveOverlay;

	private TestPointNeedsScript 										testPointNeedsScript;
	private float														actionDelay										= 0f;
	private float														timeBeforeShowing								= 10;
	private bool														showNeeds										= true;
	private AnimationScript												animationScript;
	/// <summary>
	/// Only keys A, B and C are added in Awake, so a lookup with any other category throws
	/// KeyNotFoundException.
	/// </summary>
	private Dictionary<Config.Classroom.testPointCategories, UILabel>	categoryLabelNeed								= new Dictionary<Config.Classroom.testPointCategories, UILabel>();
	private Dictionary<Config.Classroom.testPointCategories, UILabel>	categoryLabelNeedRest							= new Dictionary<Config.Classroom.testPointCategories, UILabel>();
	private Dictionary<Config.Classroom.testPointCategories, UILabel>	categoryLabelSeparator							= new Dictionary<Config.Classroom.testPointCategories, UILabel>();
	
	private void Awake()
	{
		categoryLabelNeed.Add(Config.Classroom.testPointCategories.A, categoryANeed);
		categoryLabelNeed.Add(Config.Classroom.testPointCategories.B, categoryBNeed);
		categoryLabelNeed.Add(Config.Classroom.testPointCategories.C, categoryCNeed);
		
		categoryLabelNeedRest.Add(Config.Classroom.testPointCategories.A, categoryANeedRest);
		categoryLabelNeedRest.Add(Config.Classroom.testPointCategories.B, categoryBNeedRest);
		categoryLabelNeedRest.Add(Config.Classroom.testPointCategories.C, categoryCNeedRest);
		
		categoryLabelSeparator.Add(Config.Classroom.testPointCategories.A, categoryASeparator);
		categoryLabelSeparator.Add(Config.Classroom.testPointCategories.B, categoryBSeparator);
		categoryLabelSeparator.Add(Config.Classroom.testPointCategories.C, categoryCSeparator);
		testPointNeedsScript 								= GetComponent<TestPointNeedsScript>();
		// time management
		actionDelay 										= Singleton<TimeManager>.Instance.GetTime() + timeBeforeShowing;
		animationScript										= GetComponent<AnimationScript>();

	}
	private void Start()
	{
		SetDepth();
	}
	
	private void Update()
	{
		if(!Singleton<GameManager>.Instance.IsPaused())
		{
			if(!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_4_4")))
			{
				// showNeeds makes this run once. The coroutine is started by name, so the string
				// must match the method.
				if(showNeeds && actionDelay <= Singleton<TimeManager>.Instance.GetTime())
				{	
					// container
					StartCoroutine("ShowTestPointNeeds");
					
					showNeeds											= false;
				}
			}
		}
	}

	private void SetDepth()
	{
		// Layers are stacked on the character's texture depth: bubble and overlay +1, container
		// and check +2, labels and effect +3, dots +9. For example, a base depth of 10 gives
		// bubble 11, container 12, labels 13 and dots 19.
		int												counter			=	animationScript.uiTextureComponent.depth;
		
		container.depth 												= counter + 2;
		bubble.depth 													= counter + 1;
		categoryANeed.depth												= counter + 3;
		categoryBNeed.depth												= counter + 3;
		categoryCNeed.depth												= counter + 3;
		categoryANeedRest.depth											= counter + 3;
		categoryBNeedRest.depth											= counter + 3;
		categoryCNeedRest.depth											= counter + 3;
		categoryASeparator.depth										= counter + 3;
		categoryBSeparator.depth										= counter + 3;
		categoryCSeparator.depth										= counter + 3;
		finishedCheck.depth 											= counter + 2;
		finishedOverlay.depth 											= counter + 1;
		foreach(UISprite dot in dotList){
			dot.depth													= counter + 9;
		}

		effectAnimation.SetDepth(counter + 3);
	}

	public void InitializeDots(int targetNeedAmount)
	{
		List<Vector3> dotPositions;

		// Counts 1 and 2 have their own layouts; any other value uses the three-need positions.
		// The first targetNeedAmount dots are placed and shown, so dotList and the chosen list
		// need at least that many entries. Zero or a negative count shows no dots.
		if(targetNeedAmount == 1)
		{
			dotPositions = dotPositionOneNeed;
		} else if(targetNeedAmount == 2)
		{
			dotPositions = dotPositionsTwoNeeds;
		}else{
			dotPositions = dotPositionsThreeNeeds;
		}

		for(int i = 0; i < targetNeedAmount; i++)
		{
			dotList[i].transform.localPosition					= dotPositions[i];
			dotList[i].gameObject.SetActive(true);
		}
	}


	public void SetTimeBeforeShowing(float timeBeforeShowing)
	{
		this.timeBeforeShowing 									= timeBeforeShowing;
		// The delay restarts from the current time.
		actionDelay 											= Singleton<TimeManager>.Instance.GetTime() + this.timeBeforeShowing;
	}

	private IEnumerator ShowTestPointNeeds()
	{	
		effectAnimation.GetAnimator().SetTrigger("help");

		// WaitForSeconds runs on Unity time, not on TimeManager.
		yield return new WaitForSeconds(2f);

		container.gameObject.SetActive(true);
		dotContainer.SetActive(true);

		// The tutorial is told the need is shown only after the container appears.
		if(Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.TargetNeedShown);
		}
	}
	public void InitializeTestPointLabels(Dictionary<Config.Classroom.testPointCategories, int> testPointDictionary, bool valueIsZero = false)
	{
		foreach(KeyValuePair<Config.Classroom.testPointCategories, int> pair in testPointDictionary)
		{
			// A category with a positive value shows all three of its labels, and one at zero or
			// below hides them. For example, {A: 3, B: 0} shows A with a remainder of 3 and hides
			// B. valueIsZero writes 0 instead of the value. Categories missing from the dictionary
			// are left as they were.
			if(pair.Value > 0)
			{
				categoryLabelNeed [pair.Key].gameObject.SetActive(true);
				categoryLabelNeedRest [pair.Key].gameObject.SetActive(true);
				categoryLabelSeparator[pair.Key].gameObject.SetActive(true);
				int categoryValue								= valueIsZero ? 0 : pair.Value;
				UpdateTestPointLabel(pair.Key, categoryValue);
			}else
			{
				categoryLabelNeed [pair.Key].gameObject.SetActive(false);
				categoryLabelNeedRest [pair.Key].gameObject.SetActive(false);
				categoryLabelSeparator[pair.Key].gameObject.SetActive(false);
			}
		}
	}
	public void HideAllTestPointLabels()
	{
		// The keys of categoryLabelNeed stand for all three categories.
		foreach(KeyValuePair<Config.Classroom.testPointCategories, UILabel> pair in categoryLabelNeed)
		{
			categoryLabelNeed [pair.Key].gameObject.SetActive(false);
			categoryLabelNeedRest [pair.Key].gameObject.SetActive(false);
			categoryLabelSeparator[pair.Key].gameObject.SetActive(false);
		}
	}

	public void UpdateTestPointLabel(Config.Classroom.testPointCategories category, int testPointValue)
	{
		// Loops over the length of the need-rest list while indexing the need list. Each entry
		// holding the category overwrites the labels, so the last match wins. If no entry holds
		// it, the labels keep their text.
		for(int i = 0; i < testPointNeedsScript.GetCurrentNeedRest().Count; i++)
		{
			if(testPointNeedsScript.GetCurrentNeed()[i].ContainsKey(category))
			{
				var							categoryValueNeed						= testPointNeedsScript.GetCurrentNeed()[i][category].ToString();
				categoryLabelNeedRest [category].text 								= testPointValue.ToString();
				categoryLabelNeed [category].text 									= categoryValueNeed;
			}
		}
	}
	public void HighlightTargetNeedBubble()
	{
		effectAnimation.GetAnimator().SetTrigger("highlight");
	}
	
	public void SetFinished()
	{
		// The bubble hides now; the save visuals hide at 0.9 seconds and the finished check shows
		// at 1.2. The invoked names must match the method names as spelled.
		container.gameObject.SetActive(false);
		bubble.gameObject.SetActive(false);
		SafeInvoke("HideSaveAniamtion", 0.9f);
		SafeInvoke("FinishAnimation", 1.2f);
	}
	public void HideSaveAniamtion()
	{
		saveCheck.SetActive(false);
		saveOverlay.SetActive(false);
	}
	public void FinishAnimation()
	{
		finishedCheck.gameObject.SetActive(true);
		finishedOverlay.gameObject.SetActive(true);

	}
}
