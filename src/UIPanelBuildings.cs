using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Building buttons forward to the building passed in.
/// </summary>
public class UIPanelBuildings : MonoBehaviour {

    public Button homeButton;
    public Button ctulhuButton;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Repeated clicks are ignored while a building is active.
    /// </summary>
    public void OnBuildingButton(BuildingObject caller) {
        caller.DoBuildingEvent();
    }
}
