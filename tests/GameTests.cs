/*
 * Drives Program as its console loop does: each test loads a scene with Program.Load, feeds input
 * lines to Program.Frame and checks the returned status line or objects found by name. Scene,
 * settings and stub state carry over between tests, so each test calls Load first and sets any
 * health or lesson flags it relies on.
 */
using UnityEngine;
using Xunit;

// The stand-in is static state: every test stays in this one class.
public class GameTests
{
    /// <summary>
    /// Runs frames minus one frames and returns the output of the last, so Walk(line, 1) is a
    /// single frame.
    /// </summary>
    static string Walk(string line, int frames) {
        for (int i = 1; i < frames; i++) Program.Frame(line);
        return Program.Frame(line);
    }

    static playerSettings Settings => GameObject.Find("playerSetting").GetComponent<playerSettings>();

    [Fact]
    public void IntroWaitsForAKeyThenLoadsPregame() {
        Program.Load("intro");
        Assert.StartsWith("intro:", Program.Frame(""));
        Assert.StartsWith("pregame:", Program.Frame("k"));
    }

    [Fact]
    public void TutorialShowsAStepAKeyAndLeavesOnTheFourth() {
        Program.Load("pregame");
        for (int step = 1; step <= 4; step++) {
            Assert.Contains("passo" + step + " |", Program.Frame(step == 1 ? "" : "k"));
        }
        Assert.StartsWith("level1:", Program.Frame("k"));
    }

    [Fact]
    public void PlayerMovesFacesAnimatesAndStaysInBounds() {
        Program.Load("level1");
        Assert.Contains("player 0.1 0.05 facing 0", Program.Frame("1 0.5"));
        Assert.Equal(1.5f, GameObject.Find("player").GetComponent<Animator>().GetFloat("speed"));
        Assert.Contains("facing 180", Program.Frame("-1 0"));
        Assert.Contains("facing 180", Program.Frame("0 0"));
        // Starting near the origin, the expected lines show x held to ±7.5 and y held between -3.2
        // and 0.9.
        Assert.Contains("player 7.5 0.9", Walk("1 1", 100));
        Assert.Contains("player -7.5 0.9", Walk("-1 0", 200));
        Assert.Contains("player -7.5 -3.2", Walk("0 -1", 100));
    }

    [Fact]
    public void HealthBarIsHealthTimes1920Wide() {
        Program.Load("level1");
        Settings.healthPontsP1 = 0.5f;
        Program.Frame("");
        // 0.5 health times 1920 gives a width of 960, and the height is expected to stay 90.
        Assert.Equal(new Vector2(960, 90), GameObject.Find("healthBar").GetComponent<RectTransform>().sizeDelta);
    }

    [Theory]
    [InlineData("-1 0", "1 0", "doorBanner", "door True untouch False")]
    [InlineData("1 0", "-1 0", "untouchBanner", "door False untouch True")]
    public void LessonShowsItsBannerInItsZoneAndTheFlagStays(string toward, string back, string banner, string flags) {
        Program.Load("level1");
        Settings.learnedDoor = Settings.learnedUntouch = false;
        // At the 0.1 units per frame seen above, 30 frames bring the player 1 unit from a lesson
        // zone at ±4, inside its 1.5 reach. Thirty frames back leave it 4 away, an exit that hides
        // the banner but keeps the flag.
        Assert.Contains(flags, Walk(toward, 30));
        Assert.True(GameObject.Find(banner).activeSelf);
        Assert.Contains(flags, Walk(back, 30));
        Assert.False(GameObject.Find(banner).activeSelf);
    }

    [Theory]
    [InlineData(true, 40, "level2:")]
    [InlineData(false, 40, "level1:")]
    [InlineData(true, 16, "level1:")]
    public void DoorLoadsLevel2WhenOpenAndWithinOneUnit(bool open, int steps, string scene) {
        Program.Load("level1");
        GameObject.Find("door").GetComponent<Animator>().SetBool("open", open);
        // 40 frames reach the y bound of -3.2, 0.2 from the door at -3. 16 frames stop at -1.6,
        // inside the 1.5 trigger reach but 1.4 away, and the test expects no load there.
        Walk("0 -1", steps);
        Assert.StartsWith(scene, Program.Frame(""));
    }

    [Fact]
    public void DeathScreenKeyRestoresHealthClearsFlagsAndLoadsMenu() {
        Program.Load("dead");
        Settings.healthPontsP1 = 0.2f;
        Settings.learnedDoor = Settings.learnedUntouch = true;
        // menu has no branch in Program.Load, so it makes no objects and the list between the
        // colon and the bar is empty.
        Assert.Equal("menu:  | health 1 door False untouch False", Program.Frame("k"));
    }
}
