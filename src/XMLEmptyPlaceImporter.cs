using UnityEngine;
using System.Collections.Generic;

/**
 * This class imports all data for characters that have an empty position in their map tile data
 */
public class XMLEmptyPlaceImporter : Singleton<XMLEmptyPlaceImporter>
{
	/// <summary>
	/// characterPositionType and characterPosition are appended together, so their entries line up
	/// by index.
	/// </summary>
	protected List<string> characterPositionType = new List<string>();
	protected List<Vector2> characterPosition = new List<Vector2>();
	protected List<Vector2> characterPlace = new List<Vector2>();

	
	
	/**
	 * Sets position data of this character
	 * 
	 * @param 	characterPosition 	Vector2 with x and y axes
	 */
	public void SetPositionData(string positionType, Vector2 characterPosition)
	{
		// Duplicates are kept; every call appends one entry to each of the two parallel lists.
		characterPositionType.Add (positionType);
		this.characterPosition.Add (characterPosition);
	}
	/**
	 * Set position that the character will be placed at (so no start and end point)
	 * 
	 * @param 	characterPlace 	Vector2 with x and y axes 
	 */
	public void SetPlaceData(Vector2 characterPlace)
	{
		// Appends without checking duplicates, so calling twice for the same character adds two
		// places.
		this.characterPlace.Add (characterPlace);
	}	
	/**
	 * Returns the position data; to Vector2 with x and y axes
	 */
	public List<Vector2> GetPositionData()
	{
		return characterPosition;
	}

	/**
	 * Returns the place data; to Vector2 with x and y axes
	 */
	public List<Vector2> GetPlaceData()
	{
		return characterPlace;
	}
}
