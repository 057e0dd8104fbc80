/*
 * A clickable choice in the event panel. ExecuteChoice runs its effects in list order, and each
 * effect calls back into the On methods here. A stat change only sets a flag, so the panel and HUD
 * refresh once after all effects instead of once per effect.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class EventChoice : MonoBehaviour {

    public static GameEventController eventCtrl;
    public static GameLogicManager gameLogicMgr;
    public Button choiceButton;
    public Text choiceButtonText;
    public List<EventEffect> effects = new List<EventEffect>();
    private bool shouldRefreshStatsGui = false;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnNextEffect() {
        eventCtrl.gameEvent.Execute();
    }

    public void OnExitBuilding() {
        eventCtrl.building.Exit();
    }

    public void OnStatChange(CharacterStatistics.eStatisticsItemType type, int value) {
        gameLogicMgr.charStats.IncrementValue(type, value);
        shouldRefreshStatsGui = true;
    }

    /// <summary>
    /// Resetting the page index makes the new event start at its first description.
    /// </summary>
    public void OnExecuteEvent(GameEvent eventToTrigger) {
        eventCtrl.gameEvent = eventToTrigger;
        eventToTrigger.currentDescription = 0;
        eventToTrigger.Execute();
    }

    /// <summary>
    /// Order matters: an effect that exits or switches events runs before the effects listed after
    /// it.
    /// </summary>
    public void ExecuteChoice() {
        for (int i = 0; i < effects.Count; i++ ) {
            effects[i].ExecuteEffect(this);
        }

        if (shouldRefreshStatsGui) {
            gameLogicMgr.charStats.RefreshTextsInStatusPanel();
            gameLogicMgr.charStats.RefreshHUD();
            shouldRefreshStatsGui = false;
        }
    }
}
