/*
 * Counts detention points and mirrors the count with child objects gathered at Start. Each added
 * point activates one object and fires its "detention" animation trigger, and subtracted points
 * hide objects again, newest first. Reaching 3 or more points ends the classroom game with
 * GameOverDetention. Every change raises the static OnDetentionPointAdded, subtractions included.
 */
using UnityEngine;
using System.Collections.Generic;

public class DetentionPointsManager : Singleton<DetentionPointsManager> {

    private int detentionPoints;

    public List<GameObject> detentionPointVisualList = new List<GameObject>();

    public delegate void DetentionPointAdded();
    public static event DetentionPointAdded OnDetentionPointAdded;

    void Start () {
        SetDetentionPointVisualList();
    }

    /// <summary>
    /// Example: with 1 point and value 2, entries 1 and 2 are shown and animated; with 3 points and
    /// value -2, entries 2 and 1 are hidden. The list needs at least as many entries as the highest
    /// point count reached.
    /// </summary>
    public void AddDetentionPoints(int value = 1){
        for (int i = 0; i < Mathf.Abs(value); i++) {

            if (value > 0) {
                detentionPointVisualList[detentionPoints + i].SetActive(true);

                Animator detentionPointAnim = detentionPointVisualList [detentionPoints + i].GetComponent<Animator> ();
                detentionPointAnim.SetTrigger ("detention");
            }
            else {
                detentionPointVisualList[detentionPoints - i - 1].SetActive(false);
            }

        }
        detentionPoints += value;

        // Checked after every change, so any call that leaves the count at 3 or more ends the
        // game.
        if(detentionPoints >= 3){
            ClassroomManager.Instance.GameOver(ClassroomManager.status.GameOverDetention);
        }

        if(OnDetentionPointAdded != null) {
            OnDetentionPointAdded();
        }
    }

    public int GetDetentionPoints(){
        return detentionPoints;
    }

    public void SetDetentionPointVisualList() {
        // GetComponentsInChildren also returns this object's own transform, so it goes through the
        // same tag filter; list order follows the order the hierarchy is returned in.
        Transform[] childTransforms = gameObject.GetComponentsInChildren<Transform>();
        for (int i = 0; i < childTransforms.Length; i++) {
            if (childTransforms[i].gameObject.tag != "DetentionPointContainer" && childTransforms[i].gameObject.tag != Config.Tutorial.tutorialTags.TutorialDetentionPoints.ToString()) {
                detentionPointVisualList.Add(childTransforms[i].gameObject);
                childTransforms[i].gameObject.SetActive(false);
            }
        }
    }

    public void SubstractDetentionPoints(int value = 1){
        AddDetentionPoints(value * -1);
    }

}
