using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The test points a pupil holds per category: a neutral pupil's from the level data, a cheater's
/// as skills copy them over. Skills take points with a negative amount and hand them on; the
/// points a pupil has handed over are counted, so teacher skills can give them back. A neutral
/// pupil shows its points in a label a category; a cheater's show in its reservoir.
/// </summary>
public class TestPointScript : CCMonoBehaviour {

	public UILabel categoryALabel;
	public UILabel categoryBLabel;
	public UILabel categoryCLabel;

	/// <summary>
	/// Every category has an entry, so callers can index it directly.
	/// </summary>
	public Dictionary<Config.Classroom.testPointCategories, int> currenTestPoints = new Dictionary<Config.Classroom.testPointCategories, int>();

	private Dictionary<Config.Classroom.testPointCategories, int> handedOverTestPoints = new Dictionary<Config.Classroom.testPointCategories, int>();
	private bool isProcessed;
	private CharmingScript charmingScript;

	private void Awake() {
		charmingScript = GetComponent<CharmingScript>();

		foreach (Config.Classroom.testPointCategories category in System.Enum.GetValues(typeof(Config.Classroom.testPointCategories))) {
			if (!currenTestPoints.ContainsKey(category)) {
				currenTestPoints.Add(category, 0);
			}
			handedOverTestPoints.Add(category, 0);
		}
		ShowTestPoints();
	}

	public void SetCurrentTestPoints(Dictionary<Config.Classroom.testPointCategories, int> testPoints) {
		foreach (KeyValuePair<Config.Classroom.testPointCategories, int> testPoint in testPoints) {
			currenTestPoints[testPoint.Key] = testPoint.Value;
		}
		ShowTestPoints();
	}

	public bool HasTestPoints() {
		foreach (KeyValuePair<Config.Classroom.testPointCategories, int> testPoint in currenTestPoints) {
			if (testPoint.Value > 0) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Adds the amount to the category; a negative amount takes points, but never more than the
	/// pupil holds. Returns how many points moved, e.g. -3 from a pupil holding 2 returns 2.
	/// </summary>
	public int RecalculateTestPoints(int amount, Config.Classroom.testPointCategories category) {
		if (currenTestPoints[category] + amount < 0) {
			amount = -currenTestPoints[category];
		}

		currenTestPoints[category] += amount;
		handedOverTestPoints[category] -= amount;
		ShowTestPoints();

		return Mathf.Abs(amount);
	}

	/// <summary>
	/// The points of the category taken from this pupil and not given back.
	/// </summary>
	public int GetHandedOverTestPoints(Config.Classroom.testPointCategories category) {
		return handedOverTestPoints[category];
	}

	private void ShowTestPoints() {
		if (categoryALabel != null) {
			categoryALabel.text = currenTestPoints[Config.Classroom.testPointCategories.A].ToString();
			categoryBLabel.text = currenTestPoints[Config.Classroom.testPointCategories.B].ToString();
			categoryCLabel.text = currenTestPoints[Config.Classroom.testPointCategories.C].ToString();
		}
	}

	public CharmingScript GetCharmingScript() {
		return charmingScript;
	}

	/// <summary>
	/// Set while a skill copies from this pupil.
	/// </summary>
	public void SetIsProcessed(bool isProcessed) {
		this.isProcessed = isProcessed;
	}

	public bool IsProcessed() {
		return isProcessed;
	}
}
