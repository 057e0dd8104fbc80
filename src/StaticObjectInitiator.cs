/*
 * Copies the scene's event panel and logic manager into the static fields of the event classes
 * during Awake, before any Start or button handler reads them. It also hides the event panel until
 * a building opens it.
 */
using UnityEngine;

public class StaticObjectInitiator : MonoBehaviour {

    public UIPanelEvent eventPanel;
    public GameLogicManager gameLogicMgr;

    private void Awake() {
        SetEventPanel();
        SetGameLogicMgr();
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void SetEventPanel() {
        GameEvent.eventPanel = this.eventPanel;
        this.eventPanel.gameObject.SetActive(false);
    }

    void SetGameLogicMgr() {
        BuildingObject.gameLogicMgr = this.gameLogicMgr;
        EventChoice.gameLogicMgr = this.gameLogicMgr;
        GameEvent.gameLogicMgr = this.gameLogicMgr;
        EventEffect.gameLogicMgr = this.gameLogicMgr;
    }
}
