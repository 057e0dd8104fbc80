/*
 * Holds the building being visited and the event now on screen. Assigning gameEvent first hides
 * the previous event's buttons, so old choices are cleared before the new event shows its own.
 */
using UnityEngine;

public class GameEventController : MonoBehaviour {

    public enum eBuildingEventType {
        MANDATORY,
        RANDOM,
        OPENING
    }

    public BuildingObject building;
    private GameEvent _gameEvent;
    public GameEvent gameEvent {
        get { return _gameEvent;}
        set { 
            if (_gameEvent != null)
                _gameEvent.HideAllChoiceButtons();
            _gameEvent = value;
        } 
    }
    public EventChoice eventChoice;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void DoEvent() {
        
    }

}
