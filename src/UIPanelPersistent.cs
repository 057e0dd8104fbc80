/*
 * Writes the status text for the five wellbeing stats. SetText maps textType 0–4 to a stat and
 * stringIndex to one of six labels, from worst at 0 to best at 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelPersistent : MonoBehaviour {

    /// <summary>
    /// Each array holds six labels, matching the 0–5 indices computed by
    /// CharacterStatisticsPersistent.SetStatusTextInPanel. An index outside that range throws.
    /// </summary>
    private static readonly string[] healthStrings = new string[] { "On the Dead Bed", "Seriously Ill", "Sick", "Healthy", "Strong", "Tip Top Condition" };
    private static readonly string[] energyStrings = new string[] { "Incapacitated", "Exhausted", "Tired", "Capable", "Energetic", "Energizer Bunny"};
    private static readonly string[] sanityStrings = new string[] { "Look, a unicorn! Cool...", "I'm seeing things!", "Occasional Maniac Laugh", "Sane", "Enlightened Mind", "A Beautiful Mind"};
    private static readonly string[] hungryStrings = new string[] { "Starved to Death", "I could eat an elephant!", "Hungry", "Satiated", "Stuffed", "Full Belly"};
    private static readonly string[] happinessStrings = new string[] { "Suicidal", "Depressed", "Content", "Happy", "Delighted", "Full of Roses"};

    public Text nameText;
    public Text moneyText;
    public Text turnsText;
    public Text timeText;
    public Text healthText;
    public Text energyText;
    public Text sanityText;
    public Text hungerText;
    public Text happinessText;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// textType runs health, energy, sanity, hunger, happiness. Any other value leaves every text
    /// unchanged.
    /// </summary>
    public void SetText(int textType, int stringIndex) {
        switch (textType) {
            case 0:
                this.healthText.text = "Health: " + healthStrings[stringIndex];
                break;
            case 1:
                this.energyText.text = "Energy: " + energyStrings[stringIndex];
                break;
            case 2:
                this.sanityText.text = "Sanity: " + sanityStrings[stringIndex];
                break;
            case 3:
                this.hungerText.text = "Hunger: " + hungryStrings[stringIndex];
                break;
            case 4:
                this.happinessText.text = "Happiness: " + happinessStrings[stringIndex];
                break;
        }
    }
}
