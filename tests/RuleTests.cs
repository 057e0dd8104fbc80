using Xunit;

// The scripts share static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests {

    [Fact]
    public void IncrementValueClampsMoneyAndWrapsTime() {
        CharacterStatistics stats = new CharacterStatistics { statPersistent = new CharacterStatisticsPersistent(), statNormal = new CharacterStatisticsDependent() };
        stats.IncrementValue(CharacterStatistics.eStatisticsItemType.MONEY, 150);
        Assert.Equal(1.5f, stats.statPersistent.money);
        stats.IncrementValue(CharacterStatistics.eStatisticsItemType.MONEY, -1000);
        Assert.Equal(0f, stats.statPersistent.money);
        stats.IncrementValue(CharacterStatistics.eStatisticsItemType.MONEY, 20000000);
        Assert.Equal(100000f, stats.statPersistent.money);

        stats.IncrementValue(CharacterStatistics.eStatisticsItemType.TIME, 1440);
        Assert.Equal(1440, stats.statPersistent.timeInMins);
        Assert.Equal(0, stats.statPersistent.turns);
        stats.IncrementValue(CharacterStatistics.eStatisticsItemType.TIME, 30);
        Assert.Equal(30, stats.statPersistent.timeInMins);
        Assert.Equal(1, stats.statPersistent.turns);
    }
}
