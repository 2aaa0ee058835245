using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// XML character importer.
/// </summary>
public class XMLCharacterImporter : Singleton<XMLCharacterImporter>
{
	/// <summary>
	/// The single-argument setters store data under the UUID set by SetCharacterUUID, so it must be
	/// set before calling them.
	/// </summary>
	protected string characterUUID;

	/// <summary>
	/// Per-character tables keyed by UUID; each key is written once and later values for it are
	/// ignored.
	/// </summary>
	protected Dictionary<string, Dictionary<string, string>> characterBaseData = new Dictionary<string, Dictionary<string, string>>();
	protected Dictionary<string, string> characterPositionType = new Dictionary<string, string>();
	protected Dictionary<string, string> characterDirection = new Dictionary<string, string>();
	protected Dictionary<string, Vector2> characterPosition = new Dictionary<string, Vector2>();
	protected Dictionary<string, Vector2> characterPlace = new Dictionary<string, Vector2>();
	protected Dictionary<string, Dictionary<Config.Classroom.testPointCategories, int>> testPoints = new Dictionary<string, Dictionary<Config.Classroom.testPointCategories, int>>();
	protected Dictionary<string, bool> permanentCharmedStatus = new Dictionary<string, bool>();
	protected Dictionary<string, int> charmingPoints = new Dictionary<string, int>();
	protected Dictionary<string, List<Vector2>> waypoints = new Dictionary<string, List<Vector2>>();
	protected Dictionary<string, List<float>> moveSpeedList = new Dictionary<string, List<float>>();
	protected Dictionary<string, List<string>> speachBubbleTextList = new Dictionary<string, List<string>>();
	protected Dictionary<string, List<string>> textEffectList = new Dictionary<string, List<string>>();

	/// <summary>
	/// Sets the character UUID.
	/// </summary>
	/// <param name="uuid">UUID.</param>
	public void SetCharacterUUID(string uuid)
	{
		characterUUID = uuid;
	}

	/// <summary>
	/// Sets the character data.
	/// </summary>
	public void SetCharacterData(string characterUUID, string characterTagValue, string characterTypeValue)
	{
		// The first call for a UUID records its tag and type; later calls for the same UUID leave
		// them unchanged.
		if(!characterBaseData.ContainsKey(characterUUID))
		{
			Dictionary<string, string> dataList = new Dictionary<string, string>();
			dataList.Add("tag", characterTagValue);
			dataList.Add("type", characterTypeValue);
			
			characterBaseData.Add(characterUUID, dataList);
		}
	}

	/// <summary>
	/// Sets the direction of a character.
	/// </summary>
	/// <param name="characterUUID">Character UUID.</param>
	/// <param name="characterDirectionValue">Character direction value.</param>
	public void SetCharacterDirection(string characterUUID, string characterDirectionValue)
	{
		if (!characterDirection.ContainsKey(characterUUID))
		{
			characterDirection.Add(characterUUID, characterDirectionValue);
		}
	}

	/// <summary>
	/// Sets the permanent charmed status.
	/// </summary>
	/// <param name="status">If set to <c>true</c> status.</param>
	public void SetPermanentCharmedStatus(bool status)
	{
		if(!permanentCharmedStatus.ContainsKey(characterUUID))
		{
			permanentCharmedStatus.Add(characterUUID, status);
		}
	}

	/// <summary>
	/// Sets the charm points.
	/// </summary>
	/// <param name="points">Points.</param>
	public void SetCharmPoints(int points)
	{
		if(!charmingPoints.ContainsKey(characterUUID))
		{
			charmingPoints.Add(characterUUID, points);
		}
	}

	/// <summary>
	/// Sets the waypoint.
	/// </summary>
	/// <param name="waypointList">Waypoint list.</param>
	public void SetWaypoint(List<Vector2> waypointList)
	{
		if(!waypoints.ContainsKey(characterUUID))
		{
			waypoints.Add(characterUUID, waypointList);
		}
	}

	/// <summary>
	/// Sets the move speed.
	/// </summary>
	/// <param name="moveSpeedList">Move speed list.</param>
	public void SetMoveSpeed(List<float> moveSpeedList)
	{
		if(!this.moveSpeedList.ContainsKey(characterUUID))
		{
			this.moveSpeedList.Add(characterUUID, moveSpeedList);
		}
	}

	/// <summary>
	/// Sets the speach bubble text.
	/// </summary>
	/// <param name="textList">Text list.</param>
	public void SetSpeachBubbleText(List<string> textList)
	{
		if(!speachBubbleTextList.ContainsKey(characterUUID))
		{
			speachBubbleTextList.Add(characterUUID, textList);
		}
	}

	/// <summary>
	/// Sets the text effect.
	/// </summary>
	/// <param name="effectList">Effect list.</param>
	public void SetTextEffect(List<string> effectList)
	{
		if(!textEffectList.ContainsKey(characterUUID))
		{
			textEffectList.Add(characterUUID, effectList);
		}
	}

	/// <summary>
	/// Sets the position data.
	/// </summary>
	/// <param name="positionType">Position type.</param>
	/// <param name="characterPosition">Character position.</param>
	public void SetPositionData(string positionType, Vector2 characterPosition)
	{
		// Position type and position are kept separately, each only on the first call for the
		// current UUID.
		if(!characterPositionType.ContainsKey(characterUUID))
		{
			characterPositionType.Add(characterUUID, positionType);
		}
		if(!this.characterPosition.ContainsKey(characterUUID))
		{
			this.characterPosition.Add(characterUUID, characterPosition);
		}
	}

	/// <summary>
	/// Sets the place data.
	/// </summary>
	/// <param name="characterPlace">Character place.</param>
	public void SetPlaceData(Vector2 characterPlace)
	{
		if(!this.characterPlace.ContainsKey(characterUUID))
		{
			this.characterPlace.Add(characterUUID, characterPlace);
		}
	}

	/// <summary>
	/// Sets the test points.
	/// </summary>
	/// <param name="characterUUID">Character UUID.</param>
	/// <param name="testPointData">Test point data.</param>
	public void SetTestPoints(string characterUUID, Dictionary<Config.Classroom.testPointCategories, int> testPointData)
	{
		// Unlike most setters, this one takes the UUID as an argument instead of using the current
		// one.
		if(!testPoints.ContainsKey(characterUUID))
		{
			testPoints.Add(characterUUID, testPointData);
		}
	}

	/// <summary>
	/// Gets the base data.
	/// </summary>
	/// <returns>The base data.</returns>
	public Dictionary<string, Dictionary<string, string>> GetBaseData()
	{
		// The getters return the live dictionaries, so changes made by callers also change the
		// stored data.
		return characterBaseData;
	}

	/// <summary>
	/// Gets the position data.
	/// </summary>
	/// <returns>The position data.</returns>
	public Dictionary<string, Vector2> GetPositionData()
	{
		return characterPosition;
	}

	/// <summary>
	/// Gets the test points.
	/// </summary>
	/// <returns>The test points.</returns>
	public Dictionary<string, Dictionary<Config.Classroom.testPointCategories, int>> GetTestPoints()
	{
		return testPoints;
	}

	/// <summary>
	/// Gets the place data.
	/// </summary>
	/// <returns>The place data.</returns>
	public Dictionary<string, Vector2> GetPlaceData()
	{
		return characterPlace;
	}

	/// <summary>
	/// Gets the charm points.
	/// </summary>
	/// <returns>The charm points.</returns>
	public Dictionary<string, int> GetCharmPoints()
	{
		return charmingPoints;
	}

	/// <summary>
	/// Gets the permanent charm status.
	/// </summary>
	/// <returns>The permanent charm status.</returns>
	public Dictionary<string, bool> GetPermanentCharmStatus()
	{
		return permanentCharmedStatus;
	}

	/// <summary>
	/// Gets the waypoints.
	/// </summary>
	/// <returns>The waypoints.</returns>
	public Dictionary<string, List<Vector2>> GetWaypoints()
	{
		return waypoints;
	}

	/// <summary>
	/// Gets the move speed list.
	/// </summary>
	/// <returns>The move speed list.</returns>
	public Dictionary<string, List<float>> GetMoveSpeedList()
	{
		return moveSpeedList;
	}

	/// <summary>
	/// Gets the speach bubble texts.
	/// </summary>
	/// <returns>The speach bubble texts.</returns>
	public Dictionary<string, List<string>> GetSpeachBubbleTexts()
	{
		return speachBubbleTextList;
	}

	/// <summary>
	/// Gets the text effect list.
	/// </summary>
	/// <returns>The text effect list.</returns>
	public Dictionary<string, List<string>> GetTextEffectList()
	{
		return textEffectList;
	}

	/// <summary>
	/// Gets the character direction.
	/// </summary>
	/// <returns>The character direction.</returns>
	public Dictionary<string, string> GetCharacterDirection()
	{
		return characterDirection;
	}
}
