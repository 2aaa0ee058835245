/*
 * Runs the seating phase before a mission. An x by y grid records the name and instance id of the
 * character in each seat, and a dictionary keyed by name tracks the characters placed so far. A
 * character is chosen with SetCharacterToPlace and dropped through PlaceCharacterToCoordinate. A
 * newly placed character is rendered and replaces the target, while one that is already placed
 * swaps seats with it. After each placement a check for objects tagged EmptyPlace runs 0.2 seconds
 * later; once none remain it enables the start button and reports tutorial progress.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaceManager : Singleton<PlaceManager> {

    /// <summary>
    /// Seat contents by name, "Empty" when free; placeGridInstanceIdList holds the matching
    /// instance ids, 0 when free. InitializePlaceGrid sizes both and must run before any seat is
    /// read or written.
    /// </summary>
    private string[,] placeGrid;
    private int[,] placeGridInstanceIdList;
    private GameObject characterToPlace = null;
    private GameObject currentTargetObject = null;

    public GameObject placementDropContainer = null;
    public PlacementMenu placementMenuContainer;
    public CardContainerScript cardContainerScript = null;
    public StartMissionScript startMissionScript;

    /// <summary>
    /// Keyed by GameObject name, so two objects with the same name count as a single placed
    /// character.
    /// </summary>
    private Dictionary<string, GameObject>placedCharacter = new Dictionary<string, GameObject>();

    private int xAmount;
    private int yAmount;
    
    protected PlaceManager(){
    }

    void Start(){
        // The check runs at once here, so the start button reflects the EmptyPlace objects already
        // in the scene.
        placedCharacter.Clear();
        CheckForPlacementDone();
    }

    public string[,] GetPlaceGrid(){
        return placeGrid;
    }

    public void InitializePlaceGrid(int x, int y){
        this.xAmount = x;
        this.yAmount = y;

        placeGrid = new string[x, y];
        placeGridInstanceIdList = new int[x, y];
        for (int i = 0; i < x; i++) {
            for (int j = 0; j < y; j++) {
                placeGrid[i, j] = "Empty";
                placeGridInstanceIdList[i, j] = 0;
            }
        }
    }

    public Vector2 GetFieldAmount(){
        return new Vector2(this.xAmount, this.yAmount);
    }

    public void AddPupilToGrid(Vector2 pupilData, GameObject character){
        // Vector2 coordinates are truncated to int; both grids are written so GetPlaceCoordinate
        // can find the object by its id.
        placeGrid [(int)pupilData.x, (int)pupilData.y] = character.name;
        placeGridInstanceIdList [(int)pupilData.x, (int)pupilData.y] = character.GetInstanceID();     
    }

    public Vector2 GetPlaceCoordinate(GameObject character){
        // Linear search by instance id; an object not in the grid yields (0,0), which is the same
        // as the first seat.
        for (int i = 0; i < this.xAmount; i++) {
            for (int j = 0; j < this.yAmount; j++) {
                if (placeGridInstanceIdList[i, j] == character.GetInstanceID()) {
                    return new Vector2 (i, j);
                }
            }
        }
        return new Vector2 (0,0);
    }

    public void SetCharacterToPlace(GameObject character){
        characterToPlace = character;
    }

    public GameObject GetCharacterToPlace(){
        return characterToPlace;
    }

    public void RemoveCharacterToPlace(){
        characterToPlace = null;
        currentTargetObject = null;
    }

    /// <summary>
    /// characterToPlace must be set beforehand. If it is already in the placed dictionary the call
    /// becomes a swap; otherwise a newly rendered character takes objectToReplace's seat and the
    /// target object is destroyed.
    /// </summary>
    public void PlaceCharacterToCoordinate(Vector2 coordinate, GameObject objectToReplace){

        if (IsCharacterAllreadyPlaced (characterToPlace)) {
            SwitchPlaces(objectToReplace);
        }
        else {

            MasterAudio.FireCustomEvent("MissionPreparationCharacterPlaced");

            // The rendered character and its empty place sit briefly in a scaled container at the
            // map's zero position and are then reparented to the character root. Unity keeps world
            // position on reparenting, so the home position stores the resulting local position
            // under the root.
            GameObject dummyContainer = (GameObject) Instantiate(PlaceManager.Instance.placementDropContainer);
            dummyContainer.transform.localScale = ClassroomRendererManager.Instance.GetGlobalScaleFactor();

            GameObject renderedCharacter = ClassroomRendererManager.Instance.RenderPartyMember(characterToPlace, coordinate, characterToPlace.name, ClassroomRendererManager.Instance.GetPartyMemberCount(), GetPlaceCoordinate(objectToReplace));
            GameObject emptyPlace = ClassroomRendererManager.Instance.GetCharacterEmptyPlaceByIndex(renderedCharacter.name);
            renderedCharacter.transform.parent = dummyContainer.transform;
            emptyPlace.transform.parent = dummyContainer.transform;

            dummyContainer.transform.parent = ClassroomRendererManager.Instance.uiContainerTransform;
            Vector3 tmpMapZeroPos = ClassroomRendererManager.Instance.GetMap("Map").GetMapZeroPosition();
            dummyContainer.transform.position = new Vector3(
                tmpMapZeroPos.x,
                tmpMapZeroPos.y,
                0f
            );

            renderedCharacter.transform.parent = ClassroomRendererManager.Instance.rootCharacterObject.transform;
            emptyPlace.transform.parent = ClassroomRendererManager.Instance.rootCharacterObject.transform;

            renderedCharacter.GetComponent<PositionScript>().SetHomePosition(renderedCharacter.transform.localPosition);

            emptyPlace.SetActive(false);

            // If the target was itself a placed character, it is removed from this dictionary and
            // from the renderer's list before it is destroyed.
            if (IsCharacterAllreadyPlaced(objectToReplace)) {
                RemoveCharacterFromPlaceList (objectToReplace);
                ClassroomRendererManager.Instance.RemoveCharacterFromList(objectToReplace);
            }

            ClassroomRendererManager.Instance.GetMap("Map").GetTileScript(coordinate).SetEffect(MapTileScript.effect.None);

            EmptyCheaterPlaceScript cheaterPlaceScript = objectToReplace.GetComponent<EmptyCheaterPlaceScript>();
            if (cheaterPlaceScript != null) {
                Destroy(cheaterPlaceScript.GetEmptyCharacterPlace());
            }

            // A target not named EmptyPlace is a character whose name parses to a card action; its
            // card is switched off, while the new character's card is switched on outside the
            // tutorial.
            if (objectToReplace.name != "EmptyPlace") {
                CardContainerScript.cardActionName cardEnumValue = Parse.StringToEnum<CardContainerScript.cardActionName>(objectToReplace.name);
                this.cardContainerScript.SetCardStatus(cardEnumValue, false);
            }

            Destroy(dummyContainer);
            Destroy(objectToReplace);

            if (!placedCharacter.ContainsKey(renderedCharacter.name)) {
                placedCharacter.Add(renderedCharacter.name, renderedCharacter);
            }

            if (!TutorialManager.Instance.IsInTutorial()) {
                CardContainerScript.cardActionName cardActionName = Parse.StringToEnum<CardContainerScript.cardActionName>(renderedCharacter.name);
                this.cardContainerScript.SetCardStatus(cardActionName, true);
            }

            RemoveCharacterToPlace();

            if (TutorialManager.Instance.IsInTutorial()) {
                TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialCharPlaced);
            }

            // Running the check after a delay lets the objects destroyed above leave the scene
            // first, because Destroy takes effect at the end of the frame.
            Invoke("CheckForPlacementDone" , 0.2f);
        }

    }

    /// <summary>
    /// Swaps a character that is already placed: it moves to currentCharacter's home coordinate and
    /// grid cell, a new empty place is rendered at its old spot, and currentCharacter is destroyed.
    /// The companion empty place of previousChar, if it has one, moves along with it.
    /// </summary>
    private void SwitchPlaces(GameObject currentCharacter){
        GameObject previousChar = Instance.GetPlacedCharacter(characterToPlace.name);
        PositionScript previousCharPositionScript = previousChar.GetComponent<PositionScript>();
        Vector2 previousCharCoords = PlaceManager.Instance.GetPlaceCoordinate(previousChar);

        EmptyCheaterPlaceScript cheaterPlaceScript = previousChar.GetComponent<EmptyCheaterPlaceScript>();
        // emptyChar may be null; its position script is used only when it exists.
        GameObject emptyChar = cheaterPlaceScript.GetEmptyCharacterPlace();

        PositionScript emptyCharPositionScript = null;
        if (emptyChar != null ) {
            emptyCharPositionScript = emptyChar.GetComponent<PositionScript>();
        }

        PositionScript currentCharPositionScript = currentCharacter.GetComponent<PositionScript>();
        Vector2 currentCharCoords = PlaceManager.Instance.GetPlaceCoordinate(currentCharacter);

        //Destroy empty cheat place of current character if exist
        EmptyCheaterPlaceScript cheaterPlaceScriptCurrentChar = currentCharacter.GetComponent<EmptyCheaterPlaceScript>();
        if (cheaterPlaceScriptCurrentChar != null) {
            GameObject emptyCharCurrentChar = cheaterPlaceScriptCurrentChar.GetEmptyCharacterPlace();
            ClassroomRendererManager.Instance.RemoveCharacterFromList(emptyCharCurrentChar);
            Destroy (emptyCharCurrentChar);
        }

        // switch places and positions
        Vector2 currentCharHomeCoord = currentCharPositionScript.GetHomeCoordinate();
        Vector2 previousCharHomeCoord = previousCharPositionScript.GetHomeCoordinate();

        GameObject previousCharacterEmptyPlace = ClassroomRendererManager.Instance.RenderEmptyPlace (ClassroomRendererManager.Instance.GetEmptyPlaceCount(), previousCharHomeCoord, previousCharCoords);
        previousCharacterEmptyPlace.GetComponent<PositionScript> ().BeamToPosition (previousCharHomeCoord, true, true);

        AddPupilToGrid (currentCharCoords, previousChar);

        previousCharPositionScript.SetHomeCoordinate(currentCharHomeCoord);
        previousCharPositionScript.BeamToPosition(currentCharHomeCoord, true, true);

        if (emptyChar != null) {
            emptyCharPositionScript.SetHomeCoordinate(currentCharHomeCoord);
            emptyCharPositionScript.BeamToPosition(currentCharHomeCoord, true, true);
        }

        // A target that was a placed character leaves both lists and is not seated anywhere else;
        // outside the tutorial its card is also switched off below.
        if (IsCharacterAllreadyPlaced (currentCharacter)) {
            RemoveCharacterFromPlaceList (currentCharacter);
            ClassroomRendererManager.Instance.RemoveCharacterFromList (currentCharacter);
        }

        if (currentCharacter.name != "EmptyPlace" && !TutorialManager.Instance.IsInTutorial()) {
            CardContainerScript.cardActionName cardEnumValue = Parse.StringToEnum<CardContainerScript.cardActionName>(currentCharacter.name);
            this.cardContainerScript.SetCardStatus(cardEnumValue, false);
        }

        if (!placedCharacter.ContainsKey(previousChar.name)) {
            placedCharacter.Add(previousChar.name, previousChar);
        }

        Destroy(currentCharacter);
        RemoveCharacterToPlace();

        if (TutorialManager.Instance.IsInTutorial()) {
            TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialCharRearranged);
        }

        Invoke("CheckForPlacementDone" , 0.2f);
    }

    public void RemoveCharacterFromPlaceList(GameObject characterToRemove){
        placedCharacter.Remove(characterToRemove.name);
    }

    /// <summary>
    /// The check is by name only.
    /// </summary>
    public bool IsCharacterAllreadyPlaced(GameObject characterToCheck){
        if (placedCharacter.ContainsKey(characterToCheck.name)) {
            return true;
        }
        return false;
    }

    public void OpenPlacementMenu(GameObject targetObject){
        currentTargetObject = targetObject;
        Vector3 objectPosition = currentTargetObject.gameObject.transform.position;
        BoxCollider objectCollider = currentTargetObject.gameObject.collider as BoxCollider;

        // Raises the menu anchor by the collider's top edge (size.y plus center.y), scaled by a
        // fixed factor.
        objectPosition.y += (objectCollider.size.y + objectCollider.center.y) * 0.002777778f;

        CharacterMainController currentCharManager = currentTargetObject.GetComponent<CharacterMainController>();
        // Objects without a CharacterMainController, such as empty seats, open the menu with None.
        Config.Character.uuids currentUuid = Config.Character.uuids.None;
        if (currentCharManager != null) {
            currentUuid = currentCharManager.GetUuid();
        }

        this.placementMenuContainer.Open(objectPosition, currentUuid);
    }
    public void ClosePlacementMenu(){
        this.placementMenuContainer.Close();
    }

    public bool IsPlacementMenuOpened(){
        return placementMenuContainer.IsOpened();
    }

    public PositionScript GetTargetPositionScript(){
        if(currentTargetObject != null) {
            return currentTargetObject.GetComponent<PositionScript>();
        }
        return null;
    }

    //Check for all placement done or end placement phase
    public bool IsPlacementDone() {
        // Placement counts as done when no active object tagged EmptyPlace is found.
        GameObject[] placements = GameObject.FindGameObjectsWithTag("EmptyPlace");

        if(placements == null || placements.Length == 0) {
            return true;
        } else {
            return false;
        }
    }

    private void CheckForPlacementDone() {
        if(IsPlacementDone()) {

            // TutorialManager.Instance is consulted only when a TutorialManager exists in the
            // scene.
            if(FindObjectOfType(typeof(TutorialManager)) && TutorialManager.Instance.IsInTutorial()) {
                TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialAllCharsPlaced);
            }
            // enable start mission button
            startMissionScript.EnableStartButton();

        } else {
            startMissionScript.DisableStartButton();
        }
    }

    public GameObject GetTargetObject(){
        return currentTargetObject;
    }

    /// <summary>
    /// Returns null for unknown names; SwitchPlaces uses it to fetch the already placed copy of
    /// characterToPlace.
    /// </summary>
    public GameObject GetPlacedCharacter(string characterKey){
        if (placedCharacter.ContainsKey(characterKey)) {
            return placedCharacter[characterKey];
        }
        return null;
    }
}
