/*
 * Writes the status text for the nine skills. SetText picks the line by position and appends the
 * label at stringIndex from Constants.dependentStatStrings.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelDependent : MonoBehaviour {

    public Text scientificText;
    public Text mechanicalText;
    public Text managerialText;
    public Text designText;
    public Text musicalText;
    public Text itText;
    public Text cookingText;
    public Text redLightText;
    /// <summary>
    /// Besides the CTU text, this object is also shown or hidden by SetCtulhuActive.
    /// </summary>
    public Text lovecraftianText;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// textType 0–8 follows the order used in CharacterStatisticsDependent.SetStatusTextInPanel,
    /// from sci to ctu. Any other value changes nothing. stringIndex is the skill value divided by
    /// ten.
    /// </summary>
    public void SetText(int textType, int stringIndex) {
        switch (textType) {
            case 0:
                this.scientificText.text = "Scientific (SCI): " + Constants.dependentStatStrings[stringIndex];
                break;
            case 1:
                this.mechanicalText.text = "Mechanical (MEC): " + Constants.dependentStatStrings[stringIndex];
                break;
            case 2:
                this.managerialText.text = "Managerial (MGR): " + Constants.dependentStatStrings[stringIndex];
                break;
            case 3:
                this.designText.text = "Design (DES): " + Constants.dependentStatStrings[stringIndex];
                break;
            case 4:
                this.musicalText.text = "Musical (MUS): " + Constants.dependentStatStrings[stringIndex];
                break;
            case 5:
                this.itText.text = "Information Technology (IT): " + Constants.dependentStatStrings[stringIndex];
                break;
            case 6:
                this.cookingText.text = "Cooking (COK): " + Constants.dependentStatStrings[stringIndex];
                break;
            case 7:
                this.redLightText.text = "Red Light (RL): " + Constants.dependentStatStrings[stringIndex];
                break;
            case 8:
                this.lovecraftianText.text = "Lovecraftian (CTU): " + Constants.dependentStatStrings[stringIndex];
                break;
        }
    }
}
