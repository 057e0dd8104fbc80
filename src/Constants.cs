/// <summary>
/// Eleven skill labels from worst to best, one for each tens digit of a value from 0 to 100.
/// </summary>
public static class Constants {

    public static readonly string[] dependentStatStrings = new string[] { "What's That?", "Clueless", "Dabbler", "Beginner", "Amateur", "Average Joe", "Competent", "Skilled", "Expert", "Master", "Living Legend" };
}
