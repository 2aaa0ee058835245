using UnityEngine;

public class PositionScript : CCMonoBehaviour
{
	/// <summary>
	/// offset for correct z-index calculation. 
	/// These values are required for large sprites with a big offset from pivot point.
	/// </summary>
	public int offsetX;
	/// <summary>
	/// offset for correct z-index calculation. 
	/// These values are required for large sprites with a big offset from pivot point.
	/// </summary>
	public int offsetY;

	/// mapCoordinate holds the coordinate on the tilemap
	private Vector2 mapCoordinate;
	private Vector2 homeCoordinate;

	//defines the position of the character inside the world
	private Vector3 worldPosition;
	private Vector3 homePosition;

	private string mapIndex = "Map";

	private UISprite uiSprite;
	private UITexture uiTexture;
	private CharacterMainController mainController;

	public delegate void ZIndexChanged(int zIndex);
	public event ZIndexChanged OnZIndexChange;

	void Awake()
	{
		// Zero on both axes is read as "not set in the inspector", so an explicit offset of (0, 0)
		// can never be kept and always becomes (0, 16).
		if (this.offsetX == 0 && this.offsetY == 0)
		{
			this.offsetX = 0;
			this.offsetY = 16;
		}

		this.uiSprite = this.GetComponent<UISprite>();

		// When neither a UISprite nor a UITexture is found, SetZIndexByCoordinate and
		// GetCurrentZIndexDepth have nothing to write or read.
		if (this.uiSprite == null)
		{
			// Outside the map editor, party members and teachers draw through the texture held by
			// AnimationScript rather than one on this object, so depth changes must go to that
			// texture.
			if (Application.loadedLevelName != Config.Scene.uuids.MapEditor.ToString() && (this.tag == "PartyMember" || this.tag == "Teacher"))
			{
				this.uiTexture = this.GetComponent<AnimationScript>().uiTextureComponent;
			}
			else
			{
				this.uiTexture = this.GetComponent<UITexture>();
			}
		}

		this.mainController = this.GetComponent<CharacterMainController>();
	}

	/// <summary>
	/// Sets the position.
	/// </summary>
	/// <param name="coordinate">Coordinate.</param>
	/// <param name="sethomeCoordinate">If set to <c>true</c> sethome coordinate.</param>
	/// LocalPosition is relevant for the map editor
	public void SetPosition(Vector2 coordinate, bool sethomeCoordinate = false, string mapIndex = "Map", bool localPosition = false)
	{
		this.mapCoordinate = coordinate;
		this.mapIndex = mapIndex;

		// Each scene type has its own render manager, and the checks are not exclusive: if several
		// are present, the last matching one wins for worldPosition.
		if (FindObjectOfType(typeof(ClassroomRendererManager)))
		{
			this.worldPosition = Singleton<ClassroomRendererManager>.Instance.GetMap(mapIndex).GetTilePosition(coordinate);

			if (sethomeCoordinate)
			{
				this.homeCoordinate = new Vector2(coordinate.x, coordinate.y);

				// Teachers get a home coordinate but never block their tile, so other characters
				// may still be placed on it.
				if (!this.CompareTag("Teacher"))
				{
					Singleton<ClassroomRendererManager>.Instance.GetMap(mapIndex).SetTileBlocked(coordinate);
				}
			}
		}

		if (FindObjectOfType(typeof(IngameCutsceneRenderManager)))
		{
			this.worldPosition = Singleton<IngameCutsceneRenderManager>.Instance.GetMap(mapIndex).GetTilePosition(coordinate);

			if (sethomeCoordinate)
			{
				this.homeCoordinate = new Vector2(coordinate.x, coordinate.y);
				Singleton<IngameCutsceneRenderManager>.Instance.GetMap(mapIndex).SetTileBlocked(coordinate);
			}
		}

		if (FindObjectOfType(typeof(CheatersClubRenderManager)))
		{
			this.worldPosition = Singleton<CheatersClubRenderManager>.Instance.GetMap(mapIndex).GetTilePosition(coordinate);
		}

		if (FindObjectOfType(typeof(MapEditorRenderManager)))
		{
			this.worldPosition = Singleton<MapEditorRenderManager>.Instance.GetMap(mapIndex).GetTilePosition(coordinate);
		}

		// Runtime positions are in a 1/360 world scale, so the pixel offset is scaled down; the
		// editor path instead divides by the editor's global scale factor and subtracts the raw
		// pixel offset.
		if (!localPosition)
		{
			//Set the world position offset
			this.worldPosition = this.CalculatePositionOffsetLocal(this.worldPosition);
		}
		else
		{
			// Uses the MapEditorRenderManager singleton whatever scene is loaded, so localPosition
			// = true is only meaningful in the map editor.
			this.worldPosition.x = this.worldPosition.x / Singleton<MapEditorRenderManager>.Instance.GetGlobalScaleFactor().x;
			this.worldPosition.y = this.worldPosition.y / Singleton<MapEditorRenderManager>.Instance.GetGlobalScaleFactor().y;
			this.worldPosition.z = this.worldPosition.z / Singleton<MapEditorRenderManager>.Instance.GetGlobalScaleFactor().z;
			this.worldPosition = this.CalculateOffset(this.worldPosition);
		}

		this.gameObject.transform.localPosition = this.worldPosition;
		//Set the sprite depth
		this.SetZIndexByCoordinate(coordinate);
	}

	/// <summary>
	/// Beams to position. Should be used if no tween animation should be played
	/// </summary>
	/// <param name="coordinate">Coordinate.</param>
	/// <param name="calculateOffset">If set to <c>true</c> calculate offset.</param>
	/// <param name="sethomeCoordinate">If set to <c>true</c> sethome coordinate.</param>
	public void BeamToPosition(Vector2 coordinate, bool calculateOffset = false, bool sethomeCoordinate = false)
	{
		this.mapCoordinate = coordinate;

		if (FindObjectOfType(typeof(ClassroomRendererManager)))
		{
			// Always uses the "Map" map, not the mapIndex stored by SetPosition, so a character
			// placed on another map is beamed on "Map".
			this.worldPosition = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTilePosition(coordinate);
		}

		if (FindObjectOfType(typeof(CheatersClubRenderManager)))
		{
			this.worldPosition = Singleton<CheatersClubRenderManager>.Instance.GetMap("Map").GetTilePosition(coordinate);
		}

		if (FindObjectOfType(typeof(MapEditorRenderManager)))
		{
			this.worldPosition = Singleton<MapEditorRenderManager>.Instance.GetMap("Map").GetTilePosition(coordinate);
		}

		if (FindObjectOfType(typeof(IngameCutsceneRenderManager)))
		{
			this.worldPosition = Singleton<IngameCutsceneRenderManager>.Instance.GetMap("Map").GetTilePosition(coordinate);
		}

		// Unlike SetPosition, this never marks the tile as blocked.
		if (sethomeCoordinate)
		{
			this.homeCoordinate = new Vector2(coordinate.x, coordinate.y);
		}

		//Set the world position offset
		if (calculateOffset)
		{
			this.worldPosition = this.CalculatePositionOffsetLocal(this.worldPosition);
		}

		Vector3 tempVector3 = this.gameObject.transform.localPosition;
		// Dividing by 1/360 multiplies by 360, e.g. a tile x of 0.5 becomes a local x of 180. The
		// z of the current transform is kept.
		tempVector3.x = this.worldPosition.x / (1 / 360f);
		tempVector3.y = this.worldPosition.y / (1 / 360f);
		this.gameObject.transform.localPosition = tempVector3;
		//Set the sprite depth
		this.SetZIndexByCoordinate(coordinate);
	}

	/// <summary>
	/// Beams to home.
	/// </summary>
	public void BeamHome()
	{
		// Restores the position stored by SetHomePosition, not one derived from homeCoordinate;
		// both must be set for the two to agree.
		this.transform.localPosition = this.homePosition;
		this.mapCoordinate = this.homeCoordinate;

		var emptyPlaceScript = this.GetComponent<EmptyCheaterPlaceScript>();
		if (emptyPlaceScript != null)
		{
			if (this.mainController != null)
			{
				// The audio event name is built from the character uuid, e.g. "VO_" + uuid +
				// "SitDown".
				MasterAudio.FireCustomEvent("VO_" + this.mainController.GetUuid() + "SitDown");
			}
			emptyPlaceScript.SetEmptyPlaceStatus(false);
		}
		this.SetZIndexByCoordinate(this.homeCoordinate);
	}

	/// <summary>
	/// Sets the map coordinate without updating the worldposition attribute
	/// </summary>
	/// <param name="mapCoordinate">Map coordinate.</param>
	public void SetPositionCoordinates(Vector2 mapCoordinate)
	{
		// Depth is set before the coordinate is stored, but it uses the passed coordinate, so the
		// order has no effect on the result.
		this.SetZIndexByCoordinate(mapCoordinate);
		this.mapCoordinate = mapCoordinate;
	}

	/// <summary>
	/// Determines whether this instance is in home position 
	/// </summary>
	/// <returns><c>true</c> if this instance is in home position; otherwise, <c>false</c>.</returns>
	public bool CheckForHome()
	{
		// Vector2 equality in Unity is approximate, so coordinates within a tiny distance count as
		// equal.
		if (this.homeCoordinate != this.mapCoordinate)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Determines whether this instance is home coordinate the specified targetCoordinate.
	/// </summary>
	/// <returns><c>true</c> if this instance is home coordinate the specified targetCoordinate; otherwise, <c>false</c>.</returns>
	/// <param name="targetCoordinate">Target coordinate.</param>
	public bool isHomeCoordinate(Vector2 targetCoordinate)
	{
		if (this.homeCoordinate == targetCoordinate)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Gets the home coordinate.
	/// </summary>
	/// <returns>The home coordinate.</returns>
	public Vector2 GetHomeCoordinate()
	{
		return this.homeCoordinate;
	}

	/// <summary>
	/// Gets current MapCoordinates
	/// </summary>
	/// <returns>The map coordinate.</returns>
	public Vector2 GetMapCoordinate()
	{
		return this.mapCoordinate;
	}

	/// <summary>
	/// Gets the map tile script, canonly be used during runtime
	/// </summary>
	/// <returns>The map tile script.</returns>
	public MapTileScript GetMapTileScript()
	{
		//If we are in the classroom scene
		if (FindObjectOfType(typeof(ClassroomRendererManager)))
		{
			return Singleton<ClassroomRendererManager>.Instance.GetMap(this.mapIndex).GetTileScript(this.GetMapCoordinate());
		}
		//If we are in the cheaters club scene
		else if (FindObjectOfType(typeof(CheatersClubRenderManager)))
		{
			return Singleton<CheatersClubRenderManager>.Instance.GetMap(this.mapIndex).GetTileScript(this.GetMapCoordinate());
		}
		//If we are in the MapEditor 
		else if (FindObjectOfType(typeof(MapEditorRenderManager)))
		{
			return Singleton<MapEditorRenderManager>.Instance.GetMap(this.mapIndex).GetTileScript(this.GetMapCoordinate());
		}
		else if (FindObjectOfType(typeof(IngameCutsceneRenderManager)))
		{
			return Singleton<IngameCutsceneRenderManager>.Instance.GetMap(this.mapIndex).GetTileScript(this.GetMapCoordinate());
		}

		//default try to load classroom
		return Singleton<ClassroomRendererManager>.Instance.GetMap(this.mapIndex).GetTileScript(this.GetMapCoordinate());
	}

	/// <summary>
	/// Sets the position offset.
	/// </summary>
	/// <param name="offsetX">offset for correct z-index calculation.</param>
	/// <param name="offsetY">offset for correct z-index calculation.</param>
	public void SetPositionOffset(int offsetX, int offsetY)
	{
		this.offsetX = offsetX;
		this.offsetY = offsetY;
	}

	/// <summary>Sets the home coordinate</summary>
	/// <param name="coordinate">th new home coordinate</param>
	public void SetHomeCoordinate(Vector2 coordinate)
	{
		this.homeCoordinate = coordinate;
	}

	/// <summary>
	/// Sets the home position.
	/// </summary>
	/// <param name="position">Position.</param>
	public void SetHomePosition(Vector3 position)
	{
		this.homePosition = position;
	}

	/// <summary>
	/// Gets the home position.
	/// </summary>
	/// <returns>The home position.</returns>
	public Vector3 GetHomePosition()
	{
		return this.homePosition;
	}

	/// <summary>
	/// Calculates the position offset.
	/// </summary>
	/// <returns>The position offset.</returns>
	/// <param name="position">Position.</param>
	public Vector3 CalculatePositionOffset(Vector3 position)
	{
		// Only x and y are shifted by the map's position; z passes through unchanged.
		if (FindObjectOfType(typeof(ClassroomRendererManager)))
		{
			position.x = position.x - Singleton<ClassroomRendererManager>.Instance.GetMap(this.mapIndex).mapPosition.x;
			position.y = position.y - Singleton<ClassroomRendererManager>.Instance.GetMap(this.mapIndex).mapPosition.y;
		}

		if (FindObjectOfType(typeof(CheatersClubRenderManager)))
		{
			position.x = position.x - Singleton<CheatersClubRenderManager>.Instance.GetMap(this.mapIndex).mapPosition.x;
			position.y = position.y - Singleton<CheatersClubRenderManager>.Instance.GetMap(this.mapIndex).mapPosition.y;
		}

		if (FindObjectOfType(typeof(MapEditorRenderManager)))
		{
			position.x = position.x - Singleton<MapEditorRenderManager>.Instance.GetMap(this.mapIndex).mapPosition.x;
			position.y = position.y - Singleton<MapEditorRenderManager>.Instance.GetMap(this.mapIndex).mapPosition.y;
		}

		if (FindObjectOfType(typeof(IngameCutsceneRenderManager)))
		{
			position.x = position.x - Singleton<IngameCutsceneRenderManager>.Instance.GetMap(this.mapIndex).mapPosition.x;
			position.y = position.y - Singleton<IngameCutsceneRenderManager>.Instance.GetMap(this.mapIndex).mapPosition.y;
		}

		return position;
	}

	/// <summary>
	/// Calculates the position offset.
	/// </summary>
	/// <returns>The position offset.</returns>
	/// <param name="position">Position.</param>
	public Vector3 CalculateOffset(Vector3 position)
	{
		position.x = position.x - this.offsetX;
		position.y = position.y - this.offsetY;
		return position;
	}

	public Vector3 CalculatePositionOffsetLocal(Vector3 position)
	{
		// Converts pixel offsets to world units: the default offsetY of 16 becomes 16/360, about
		// 0.044.
		float newOffsetX = this.offsetX * (1 / 360f);
		float newOffsetY = this.offsetY * (1 / 360f);
		position.x = position.x - newOffsetX;
		position.y = position.y - newOffsetY;
		return position;
	}

	/// <summary>
	/// Sets the depth of the sprite and thus calculates the correct z-index
	/// </summary>
	/// <param name="coordinate">the coordinate who defines the z-index</param>
	public void SetZIndexByCoordinate(Vector2 coordinate, int depthOffset = 0)
	{
		if (FindObjectOfType(typeof(ClassroomRendererManager)))
		{
			if (this.uiTexture != null)
			{
				// The texture takes precedence over the sprite. With neither present, the sprite
				// branch throws.
				this.uiTexture.depth = Singleton<ClassroomRendererManager>.Instance.GetMap(this.mapIndex).GetTileZIndex(coordinate) + depthOffset;
			}
			else
			{
				this.uiSprite.depth = Singleton<ClassroomRendererManager>.Instance.GetMap(this.mapIndex).GetTileZIndex(coordinate) + depthOffset;
			}
		}

		if (FindObjectOfType(typeof(CheatersClubRenderManager)))
		{
			if (this.uiTexture != null)
			{
				this.uiTexture.depth = Singleton<CheatersClubRenderManager>.Instance.GetMap(this.mapIndex).GetTileZIndex(coordinate) + depthOffset;
			}
			else
			{
				this.uiSprite.depth = Singleton<CheatersClubRenderManager>.Instance.GetMap(this.mapIndex).GetTileZIndex(coordinate) + depthOffset;
			}
		}

		if (FindObjectOfType(typeof(MapEditorRenderManager)))
		{
			if (this.uiTexture != null)
			{
				this.uiTexture.depth = Singleton<MapEditorRenderManager>.Instance.GetMap(this.mapIndex).GetTileZIndex(coordinate) + depthOffset;
			}
			else
			{
				this.uiSprite.depth = Singleton<MapEditorRenderManager>.Instance.GetMap(this.mapIndex).GetTileZIndex(coordinate) + depthOffset;
			}
		}

		if (FindObjectOfType(typeof(IngameCutsceneRenderManager)))
		{
			if (this.uiTexture != null)
			{
				this.uiTexture.depth = Singleton<IngameCutsceneRenderManager>.Instance.GetMap(this.mapIndex).GetTileZIndex(coordinate) + depthOffset;
			}
			else
			{
				this.uiSprite.depth = Singleton<IngameCutsceneRenderManager>.Instance.GetMap(this.mapIndex).GetTileZIndex(coordinate) + depthOffset;
			}
		}

		// Fired even when no render manager matched and the depth was left unchanged.
		if (this.OnZIndexChange != null)
		{
			this.OnZIndexChange.Invoke(this.GetCurrentZIndexDepth());
		}
	}

	/// <summary>
	/// Determines whether the given targetCoordinate is in range with the current coordinate with the given fieldAmount
	/// </summary>
	/// <returns><c>true</c> if this instance is in range the specified fieldAmount targetCoordinate ignoreDiagonal; otherwise, <c>false</c>.</returns>
	/// <param name="fieldAmount">Field amount.</param>
	/// <param name="targetCoordinate">Target coordinate.</param>
	/// <param name="ignoreDiagonal">If set to <c>true</c> ignore diagonals.</param>
	public bool IsInRange(int fieldAmount, Vector2 targetCoordinate, bool ignoreDiagonal = false)
	{
		// Range is a square (Chebyshev distance): with fieldAmount 1, (1,1) away counts as in
		// range unless ignoreDiagonal is set.
		var distanceCoordinate = this.mapCoordinate - targetCoordinate;

		// With ignoreDiagonal, any offset on both axes fails, even one within range; the target's
		// own tile, (0,0), passes.
		if (ignoreDiagonal && distanceCoordinate.x != 0 && distanceCoordinate.y != 0)
		{
			return false;
		}

		if (Mathf.Abs(distanceCoordinate.x) <= fieldAmount && Mathf.Abs(distanceCoordinate.y) <= fieldAmount)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Prefers the sprite here, while SetZIndexByCoordinate prefers the texture.
	/// </summary>
	public int GetCurrentZIndexDepth()
	{
		if (this.uiSprite != null)
		{
			return this.uiSprite.depth;
		}
		return this.uiTexture.depth;
	}
}
