using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pause menu; back hides it.
/// </summary>
public class UIPanelMenu : MonoBehaviour {

    public Button settingsButton;
    public Button backButton;
    public Button exitButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnSettingsButton() {

    }

    public void OnBackButton() {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Has no effect inside the editor.
    /// </summary>
    public void OnExitButton() {
        Application.Quit();
    }

}
