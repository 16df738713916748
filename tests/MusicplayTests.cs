/*
 * Drives Musicplay.MusicPlay through the example's say command with prompt folder snd, and
 * compares the sequence of prompt numbers for each request kind.
 */
using Xunit;

// The winmm stand-in prints each prompt played as snd\N.wav; these read back the numbers N.
public class MusicplayTests
{
    static string Say(string arguments)
    {
        // Turns output such as snd\19.wav and snd\1.wav on separate lines into "19 1".
        return Example.Run("say snd " + arguments).Replace("snd\\", "").Replace(".wav\n", " ").Trim();
    }

    [Fact]
    public void AnnouncesAnAmountToPay()
    {
        Assert.Equal("19 1 15 2 14 3 10 4 5 18 20", Say("1 123.45"));
    }

    [Fact]
    public void AnnouncesEqualsAndAnAmount()
    {
        // Request 2 with 1005 plays prompt 13, then 1 and 16 for 千, then 0 for the skipped
        // hundreds and tens, then 5, with no 18 or 20.
        Assert.Equal("13 1 16 0 5", Say("2 1005"));
    }

    [Fact]
    public void SpeaksAPressedKey()
    {
        Assert.Equal("11", Say("3 0 +"));
    }

    [Fact]
    public void PlaysAPromptByNumber()
    {
        Assert.Equal("25", Say("4 25"));
    }

    /// <summary>
    /// Request 1 plays 19 before the amount and 18 and 20 after it. -5 is out of range and plays
    /// only 20.
    /// </summary>
    [Theory]
    [InlineData("12345", "19 1 17 2 16 3 15 4 14 5 18 20")]
    [InlineData("10005", "19 1 17 0 5 18 20")]
    [InlineData("1010.01", "19 1 16 0 1 14 10 0 1 18 20")]
    [InlineData("0.5", "19 0 10 5 18 20")]
    [InlineData("2.125", "19 2 10 1 2 5 18 20")]
    [InlineData("0.58", "19 0 10 5 8 18 20")]
    [InlineData("0", "19 0 18 20")]
    [InlineData("-5", "20")]
    public void SpeaksAnAmountDigitByDigitWithItsUnits(string amount, string prompts)
    {
        Assert.Equal(prompts, Say("1 " + amount));
    }
}
