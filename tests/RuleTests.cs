/*
 * Checks the game's stat rules through its scripting helpers: a fresh game is started, stats are
 * set or changed directly, and the screen text returned by Game.Run is searched for the expected
 * labels, or the fields are read back after IncrementValue.
 */
using Xunit;
using eStat = CharacterStatistics.eStatisticsItemType;

// The scripts share static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests {

    [Fact]
    public void StatusLabelsChangeAtTheirBounds() {
        // Starts each test from a new game, since the scripts keep their state in static fields.
        Game.NewGame();
        CharacterStatistics stats = Game.Stats();
        // Each pair sits on one side of a label boundary, so 25 and 26 both fall on the edges they
        // test.
        var bodyBounds = new[] { (0, "On the Dead Bed"), (1, "Seriously Ill"), (25, "Seriously Ill"), (26, "Sick"), (90, "Strong"), (91, "Tip Top Condition") };
        foreach ((int health, string label) in bodyBounds) {
            stats.statPersistent.health = health;
            // The panel text is rebuilt only here, so the label would stay stale without this
            // call.
            stats.RefreshTextsInStatusPanel();
            Assert.Contains("Health: " + label, Game.Run("click Ann"));
        }
        // These cases fit index = sci / 10 with integer division, e.g. 9 gives 0 and 100 gives 10.
        foreach ((int sci, int index) in new[] { (9, 0), (10, 1), (100, 10) }) {
            stats.statNormal.sci = sci;
            stats.RefreshTextsInStatusPanel();
            Assert.Contains("Scientific (SCI): " + Constants.dependentStatStrings[index], Game.Run("click Ann"));
        }
    }

    [Fact]
    public void IncrementValueClampsEachStatAndWrapsTime() {
        Game.NewGame();
        CharacterStatistics stats = Game.Stats();
        stats.IncrementValue(eStat.MONEY, 150);
        Assert.Equal(26.5f, stats.statPersistent.money);
        stats.IncrementValue(eStat.MONEY, -100000);
        Assert.Equal(0f, stats.statPersistent.money);
        stats.IncrementValue(eStat.MONEY, 20000000);
        Assert.Equal(100000f, stats.statPersistent.money);
        stats.IncrementValue(eStat.HEALTH, -200);
        Assert.Equal(0, stats.statPersistent.health);
        stats.IncrementValue(eStat.HEALTH, 200);
        Assert.Equal(100, stats.statPersistent.health);
        stats.IncrementValue(eStat.SCI, -200);
        // SCI bottoms out at 1, while health can reach 0.
        Assert.Equal(1, stats.statNormal.sci);

        // Landing exactly on 1440 keeps the turn, and the next 30 minutes wrap the clock and add
        // one turn.
        stats.IncrementValue(eStat.TIME, 1080);
        Assert.Equal(1440, stats.statPersistent.timeInMins);
        Assert.Equal(0, stats.statPersistent.turns);
        stats.IncrementValue(eStat.TIME, 30);
        Assert.Equal(30, stats.statPersistent.timeInMins);
        Assert.Equal(1, stats.statPersistent.turns);
        stats.IncrementValue(eStat.TURNS, 500);
        Assert.Equal(200, stats.statPersistent.turns);
    }

    [Fact]
    public void MainMenuRefusesAMissingOrRepeatedName() {
        // Starts from the main menu, not an already started game.
        Program.Start();
        Assert.Contains("Your name:", Game.Run("click New Game", "click Male", "click Next"));
        string[] shown = Game.Run("type Ann", "click Next", "type Ann", "click Start");
        Assert.Contains("Input: ", shown);
        Assert.Contains("[Start]", shown);
    }
}
