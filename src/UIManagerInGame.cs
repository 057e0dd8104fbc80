using UnityEngine;

/// <summary>
/// Holds the in-game canvases and HUD.
/// </summary>
public class UIManagerInGame : MonoBehaviour {

    public Canvas canvasCamera;
    public Canvas canvasOverlay;
    public UIPanelHUD hudPanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
