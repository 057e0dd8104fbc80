/*
 * Runs the main-menu flow: main menu, then gender, real name and other name, then loading the
 * "InGame" scene, with each step hiding the previous panel. The choices are stored on GameManager,
 * and CharacterStatistics reads them there in the game scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManagerMainMenu : MonoBehaviour {

    public GameManager gameMgr;
    public GameObject mainMenuPanel;
    public GameObject genderPanel;
    public GameObject oriNamePanel;
    public GameObject otherNamePanel;

    public InputField oriNameInputField;
    public InputField otherNameInputField;

	// Use this for initialization
	void Start () {
        this.genderPanel.SetActive(false);
        this.oriNamePanel.SetActive(false);
        this.otherNamePanel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The handler ignores its argument and reads the input field directly.
    /// </summary>
    public void OnOriNameEndEdit(string text) {
        gameMgr.charRealName = this.oriNameInputField.text;
    }

    public void OnOtherNameEndEdit(string text) {
        // An other name equal to the real name is cleared, and StartGame refuses to load while the
        // field is empty.
        if (gameMgr.charRealName.CompareTo(this.otherNameInputField.text) == 0)
            this.otherNameInputField.text = string.Empty;
        else
            gameMgr.charOtherName = this.otherNameInputField.text;
    }

    public void ToGenderSelection() {
        genderPanel.SetActive(true);
        mainMenuPanel.SetActive(false);
    }

    public void MaleSelected() {
        oriNamePanel.SetActive(true);
        genderPanel.SetActive(false);
        gameMgr.gender = GameManager.eGenderType.MALE;
    }

    public void FemaleSelected() {
        oriNamePanel.SetActive(true);
        genderPanel.SetActive(false);
        gameMgr.gender = GameManager.eGenderType.FEMALE;
    }

    /// <summary>
    /// The flow only advances once a real name has been entered.
    /// </summary>
    public void ToOtherName() {
        if (!string.IsNullOrEmpty(oriNameInputField.text)) {
            otherNamePanel.SetActive(true);
            oriNamePanel.SetActive(false);
        }
    }

    /// <summary>
    /// The scene is loaded by name, so a scene called "InGame" must be in the build.
    /// </summary>
    public void StartGame() {
        if (!string.IsNullOrEmpty(otherNameInputField.text))
                Application.LoadLevel("InGame");
    }

    public void ExitGame() {
        Application.Quit();
    }
}
