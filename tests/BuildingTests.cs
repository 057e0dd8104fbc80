/*
 * Starts a new game for each test and plays Home and Ctulhu through Game.Run. It checks the order
 * of events from what Program.Visible shows and, for the ADD_EVENT effects, checks the building
 * lists directly.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// The random pick, the ADD_EVENT effects and the mandatory events of a building visit.
/// </summary>
public class BuildingTests {

    const string landlord = "The landlord asks you to take a parcel to the old temple.";
    const string letter = "A letter lies on the floor. It is blank.";
    const string powerCut = "The power is out. You light a candle.";

    [Fact]
    public void RepeatedVisitsShowBothRandomEventsOfHome() {
        Game.NewGame();
        // The landlord's mandatory event is accepted first, so the visits in the loop draw from
        // Home's random events.
        Game.Run("click Home", "click 1");
        HashSet<string> seen = new HashSet<string>();
        for (int i = 0; i < 40; i++) {
            // The random event, then the opening event, each left through its choices.
            seen.UnionWith(Game.Run("click Home"));
            Game.Run("click 1", "click 1", "click 2. Leave", "click Home", "click 1", "click 2. Leave");
        }
        Assert.Contains(letter, seen);
        Assert.Contains(powerCut, seen);
    }

    [Fact]
    public void AddEventEffectsGiveAnotherBuildingTheEvent() {
        Game.NewGame();
        // Turning Ctulhu mode on makes the Ctulhu button visible, so "click Ctulhu" can find it.
        Game.Stats().isCtulhuActive = true;
        Game.Run("click Home", "click 1");
        Assert.Contains("You hand the parcel over. Something inside it hums.", Game.Run("click Ctulhu"));

        BuildingObject ctulhu = Game.Building("Ctulhu");
        EventChoice accept = Game.Building("Home").mandatoryEvents[0].choiceList[0];
        // Switching the type and calling ExecuteEffect directly checks ADD_EVENT_TO_RANDOM with
        // the Ctulhu target that Scenes set for the mandatory case.
        accept.effects[0].effectType = EventEffect.eEffectType.ADD_EVENT_TO_RANDOM;
        accept.effects[0].ExecuteEffect(accept);
        Assert.Contains(accept.effects[0].eventToTrigger, ctulhu.randomEvents);
    }

    [Fact]
    public void HomeShowsItsMandatoryEventFirstThenTheRandomEvent() {
        Game.NewGame();
        Assert.Contains(landlord, Game.Run("click Home"));
        string[] shown = Game.Run("click 1", "click Home");
        Assert.DoesNotContain(landlord, shown);
        Assert.True(System.Array.Exists(shown, line => line == letter || line == powerCut));
    }
}
