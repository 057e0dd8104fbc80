using UnityEngine;

/// <summary>
/// Carries the gender and both names picked in the main menu into the "InGame" level.
/// </summary>
public class GameManager : MonoBehaviour {

    public enum eGenderType {
        MALE, FEMALE
    }

    public eGenderType gender;
    public string charRealName;
    public string charOtherName;

    /// <summary>
    /// Kept across the level load, so CharacterStatistics can find it by name.
    /// </summary>
    void Awake() {
        DontDestroyOnLoad(this.gameObject);
    }
}
