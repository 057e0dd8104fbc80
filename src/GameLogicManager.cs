using UnityEngine;

/// <summary>
/// Gives the shared access point to the character stats.
/// </summary>
public class GameLogicManager : MonoBehaviour {

    public CharacterStatistics charStats;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
