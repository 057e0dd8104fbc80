using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A visitable building that plays its pending mandatory events, then alternates between one random
/// event and its opening event on each visit.
/// </summary>
public class BuildingObject : MonoBehaviour {

    public static bool isBuildingActive = false;
    public static GameLogicManager gameLogicMgr;
    public static GameEventController eventCtrl = null;

    public string buildingName;
    public GameEvent buildingOpeningEvent;
    public List<GameEvent> randomEvents = new List<GameEvent>();
    public List<GameEvent> mandatoryEvents = new List<GameEvent>();
    public int mandatoryEventIdx = 0;
    public bool hasRandomEventTriggered = false;
    public bool hasDoneEvents = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Does nothing while any building is active, because the active flag is static and shared by
    /// every building.
    /// </summary>
    public void DoBuildingEvent() {
        if(!isBuildingActive) {
            isBuildingActive = true;
            GameEvent.eventPanel.gameObject.SetActive(true);

            // One controller is created lazily and shared by all buildings and events.
            if (eventCtrl == null) {
                GameObject ctrlObj = new GameObject("GameEventController");
                eventCtrl = ctrlObj.AddComponent<GameEventController>();
                GameEvent.eventCtrl = eventCtrl;
            }
            eventCtrl.building = this;

            GameEvent.eventPanel.description.textBuildingName.text = buildingName;
            GameEvent nextEvent;
            // A visit shows the next pending mandatory event, so each one plays once, in order.
            if (mandatoryEventIdx < mandatoryEvents.Count) {
                nextEvent = mandatoryEvents[mandatoryEventIdx++];
                eventCtrl.gameEvent = nextEvent;
                nextEvent.currentDescription = 0;
                nextEvent.Execute();
            }

            // With none pending, one visit runs the random event and sets the flag; the next visit
            // runs the opening event and clears it again.
            else if (!hasRandomEventTriggered && randomEvents.Count > 0) {
                nextEvent = randomEvents[GetRandomEventIdx()];
                eventCtrl.gameEvent = nextEvent;
                hasRandomEventTriggered = true;
                nextEvent.currentDescription = 0;
                nextEvent.Execute();
            }
            else {
                nextEvent = buildingOpeningEvent;
                eventCtrl.gameEvent = nextEvent;
                hasRandomEventTriggered = false;
                hasDoneEvents = true;
                nextEvent.currentDescription = 0;
                nextEvent.Execute();
            }
        }
    }

    /// <summary>
    /// Picks one of the random events at random.
    /// </summary>
    public int GetRandomEventIdx() {
        return Random.Range(0, randomEvents.Count);
    }

    /// <summary>
    /// Assumes the controller exists, which holds only after some building has opened.
    /// </summary>
    public void Exit() {
        GameEvent.eventPanel.gameObject.SetActive(false);
        isBuildingActive = false;
        eventCtrl.gameEvent.HideAllChoiceButtons();
    }
}
