/*
 * One configured step attached to a choice. ExecuteEffect switches on effectType. It either calls
 * back into the EventChoice that triggered it or appends eventToTrigger to a list on
 * buildingToAdd. Events appended to mandatoryEvents play on later visits to that building, in
 * order, ahead of its random and opening events.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventEffect : MonoBehaviour {

    public enum eEffectType {
        NEXT_DESC,
        CHANGE_STAT,
        EXECUTE_EVENT,
        ADD_EVENT_TO_RANDOM,
        ADD_EVENT_TO_MANDATORY,
        EXIT_FROM_BUILDING
    }

    public static GameEventController eventCtrl;
    public static GameLogicManager gameLogicMgr;
    public eEffectType effectType;
    public GameEvent eventToTrigger;
    public BuildingObject buildingToAdd;
    public CharacterStatistics.eStatisticsItemType statType;
    /// <summary>
    /// For CHANGE_STAT this is the delta passed to IncrementValue; for money it counts hundredths.
    /// </summary>
    public int constant;

	// Use this for initialization
    void Awake() {
        
    }
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ExecuteEffect(EventChoice caller) {
        switch (effectType) {
            case eEffectType.NEXT_DESC:
                caller.OnNextEffect();
                break;
            case eEffectType.EXIT_FROM_BUILDING:
                caller.OnExitBuilding();
                break;
            case eEffectType.CHANGE_STAT:
                caller.OnStatChange(statType, constant);
                break;
            case eEffectType.EXECUTE_EVENT:
                caller.OnExecuteEvent(this.eventToTrigger);
                break;
            // No duplicate check is made, so an event added twice is listed twice.
            case eEffectType.ADD_EVENT_TO_RANDOM:
                buildingToAdd.randomEvents.Add(eventToTrigger);
                break;
            case eEffectType.ADD_EVENT_TO_MANDATORY:
                buildingToAdd.mandatoryEvents.Add(eventToTrigger);
                break;
        }
    }
}
