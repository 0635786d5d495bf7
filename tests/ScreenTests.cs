/*
 * Drives ET, EditText or both through Scene with space-separated button strings, then checks the
 * digits, cursor, shown buttons, V texts or result sprite.
 */
using Xunit;

public class ScreenTests
{
    static Scene Play(string script, string buttons)
    {
        var scene = new Scene(script);
        // A click on a hidden digit button is skipped by Scene.Click, and its false result is
        // ignored here.
        foreach (var button in buttons.Split(' ')) scene.Click(button);
        return scene;
    }

    [Theory]
    [InlineData("ET")]
    [InlineData("EditText")]
    public void EntersEachDigitWhereTheCursorStands(string script)
    {
        var scene = Play(script, "1 9 9 0 1 2 1 5 BS 7");
        // A 7 in the first place with the cursor at 1 means that, after eight digits and BS, the
        // cursor stood on digit 0.
        Assert.Equal(("79901215", 1), (scene.Birthday, scene.CursorAt));
        scene.Click("BS");
        Assert.Equal(0, scene.CursorAt);
    }

    [Fact]
    public void EtShowsOnlyTheDigitsOfAMonth()
    {
        var scene = Play("ET", "1 9 9 0");
        Assert.Equal("01", scene.ShownButtons);
        scene.Click("1");
        Assert.Equal("012", scene.ShownButtons);
        scene.Click("BS");
        scene.Click("0");
        Assert.Equal("0123456789", scene.ShownButtons);
        Assert.Equal("0123456789", Play("ET", "1 9 9 0 BS").ShownButtons);
    }

    [Fact]
    public void EtShowsTheDigitSumReducedTwice()
    {
        // The digits sum to 28, then 2+8 = 10, then 1+0 = 1.
        Assert.Equal("1", Play("ET", "1 9 9 0 1 2 1 5").V[0].text);
    }

    [Fact]
    public void EtShowsTheMonthOnTheDaysFirstDigit()
    {
        Assert.Equal("12", Play("ET", "1 9 9 0 1 2").V[0].text);
    }

    [Fact]
    public void EtEnterShowsThePictureOfTheNumber()
    {
        // The digits sum to 27, and 2+7 = 9; Scene names its pictures 1 to 12.
        Assert.Equal("9", Play("ET", "1 9 9 0 0 5 1 2 ENTER").Result.sprite.name);
    }

    [Fact]
    public void EditTextWorksTheSumOut()
    {
        var scene = Play("EditText", "1 9 9 0 1 2 1 5");
        // The eight digits, then 2 8, 1 0 and 1: the same reduction, written out.
        Assert.Equal("1 9 9 0 1 2 1 5 2 8 1 0 1", string.Join(" ", System.Array.ConvertAll(scene.V, t => t.text)));
    }

    [Fact]
    public void EditTextEnterShowsThePictureOfTheNumber()
    {
        Assert.Equal("9", Play("EditText", "1 9 9 0 0 5 1 2 ENTER").Result.sprite.name);
    }
}
