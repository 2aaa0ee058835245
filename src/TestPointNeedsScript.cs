using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A target pupil's needs: one after another, each a list of single-category entries that must all
/// be filled. The distribution link delivers points into the current need; when it is filled the
/// next need follows, and when the last is filled the pupil's mission goal is complete. The
/// bubble (TestPointNeedUIScript) shows the points still missing, and a dot a need.
/// </summary>
public class TestPointNeedsScript : CCMonoBehaviour {

	private List<List<Dictionary<Config.Classroom.testPointCategories, int>>> neededTestPoints = new List<List<Dictionary<Config.Classroom.testPointCategories, int>>>();
	private List<Dictionary<Config.Classroom.testPointCategories, int>> currentNeedRest = new List<Dictionary<Config.Classroom.testPointCategories, int>>();
	private int currentNeedIndex;
	private TestPointNeedUIScript testPointNeedUIScript;

	private void Awake() {
		testPointNeedUIScript = GetComponent<TestPointNeedUIScript>();
	}

	public void SetNeededTestPoints(List<List<Dictionary<Config.Classroom.testPointCategories, int>>> testPoints) {
		neededTestPoints = testPoints;
		currentNeedIndex = 0;
		StartCurrentNeed();
		if (testPointNeedUIScript != null) {
			testPointNeedUIScript.InitializeDots(neededTestPoints.Count);
		}
	}

	public List<Dictionary<Config.Classroom.testPointCategories, int>> GetCurrentNeed() {
		return neededTestPoints[currentNeedIndex];
	}

	/// <summary>
	/// The points still missing, entry by entry as in GetCurrentNeed.
	/// </summary>
	public List<Dictionary<Config.Classroom.testPointCategories, int>> GetCurrentNeedRest() {
		return currentNeedRest;
	}

	/// <summary>
	/// The current need summed per category.
	/// </summary>
	public Dictionary<Config.Classroom.testPointCategories, int> GetActualCurrentNeed() {
		return SumPerCategory(GetCurrentNeed());
	}

	/// <summary>
	/// True when the given points hold some category the current need still misses.
	/// </summary>
	public bool NeedsGivenTestPoints(Dictionary<Config.Classroom.testPointCategories, int> testPoints) {
		foreach (Dictionary<Config.Classroom.testPointCategories, int> rest in currentNeedRest) {
			foreach (KeyValuePair<Config.Classroom.testPointCategories, int> entry in rest) {
				if (entry.Value > 0 && testPoints.ContainsKey(entry.Key) && testPoints[entry.Key] > 0) {
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// True when the pupil holds delivered points of the current need.
	/// </summary>
	public bool HasTestPoints() {
		for (int i = 0; i < currentNeedRest.Count; i++) {
			foreach (KeyValuePair<Config.Classroom.testPointCategories, int> entry in currentNeedRest[i]) {
				if (entry.Value < GetCurrentNeed()[i][entry.Key]) {
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Delivers points of a category into the current need; more than it misses are lost.
	/// </summary>
	public void RecalculateTestPointNeeds(Config.Classroom.testPointCategories category, int amount) {
		foreach (Dictionary<Config.Classroom.testPointCategories, int> rest in currentNeedRest) {
			if (rest.ContainsKey(category) && amount > 0) {
				int filled = amount < rest[category] ? amount : rest[category];
				rest[category] -= filled;
				amount -= filled;
			}
		}
		ShowRest(category);

		if (IsCurrentNeedFilled()) {
			if (currentNeedIndex + 1 < neededTestPoints.Count) {
				currentNeedIndex++;
				StartCurrentNeed();
			} else {
				if (testPointNeedUIScript != null) {
					testPointNeedUIScript.SetFinished();
				}
				Singleton<ClassroomManager>.Instance.CompleteMissionGoal(gameObject.GetInstanceID());

				if (Singleton<ClassroomManager>.Instance.IsMissionComplete()) {
					Singleton<ClassroomManager>.Instance.GameOver(ClassroomManager.status.GameOverSuccess);
				}
			}
		}
	}

	/// <summary>
	/// Takes up to the amount of delivered points of a category back out of the current need.
	/// </summary>
	public void DiscardTestPoints(int amount, Config.Classroom.testPointCategories category) {
		for (int i = 0; i < currentNeedRest.Count; i++) {
			if (currentNeedRest[i].ContainsKey(category) && amount > 0) {
				int delivered = GetCurrentNeed()[i][category] - currentNeedRest[i][category];
				int discarded = amount < delivered ? amount : delivered;
				currentNeedRest[i][category] += discarded;
				amount -= discarded;
			}
		}
		ShowRest(category);
	}

	private void StartCurrentNeed() {
		currentNeedRest = new List<Dictionary<Config.Classroom.testPointCategories, int>>();

		// A target without needs keeps an empty rest.
		if (currentNeedIndex >= neededTestPoints.Count) {
			return;
		}

		foreach (Dictionary<Config.Classroom.testPointCategories, int> entry in GetCurrentNeed()) {
			currentNeedRest.Add(new Dictionary<Config.Classroom.testPointCategories, int>(entry));
		}

		if (testPointNeedUIScript != null) {
			testPointNeedUIScript.HideAllTestPointLabels();
			testPointNeedUIScript.InitializeTestPointLabels(GetActualCurrentNeed());
		}
	}

	private bool IsCurrentNeedFilled() {
		foreach (KeyValuePair<Config.Classroom.testPointCategories, int> entry in SumPerCategory(currentNeedRest)) {
			if (entry.Value > 0) {
				return false;
			}
		}
		return true;
	}

	private void ShowRest(Config.Classroom.testPointCategories category) {
		if (testPointNeedUIScript != null && SumPerCategory(currentNeedRest).ContainsKey(category)) {
			testPointNeedUIScript.UpdateTestPointLabel(category, SumPerCategory(currentNeedRest)[category]);
		}
	}

	private Dictionary<Config.Classroom.testPointCategories, int> SumPerCategory(List<Dictionary<Config.Classroom.testPointCategories, int>> entries) {
		Dictionary<Config.Classroom.testPointCategories, int> sum = new Dictionary<Config.Classroom.testPointCategories, int>();

		foreach (Dictionary<Config.Classroom.testPointCategories, int> entry in entries) {
			foreach (KeyValuePair<Config.Classroom.testPointCategories, int> points in entry) {
				if (sum.ContainsKey(points.Key)) {
					sum[points.Key] += points.Value;
				} else {
					sum.Add(points.Key, points.Value);
				}
			}
		}
		return sum;
	}
}
