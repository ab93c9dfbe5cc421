using System.Globalization;
using System.Reflection;
using SmartLocalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts by loading an empty scene, which ends the objects of the one before.
public class JobTests
{
    [Fact]
    public void IntroLoadsTitleSceneAfterThreeSeconds()
    {
        SceneManager.LoadScene("Intro");
        new GameObject("Intro").AddComponent<timerIntro>();
        // After the first frame the intro has run 2.75 s and must still be active; the second
        // frame brings the total to exactly 3 s, when the title scene must be loaded.
        Engine.Frame(2.75f);
        Assert.Equal("Intro", SceneManager.activeSceneName);
        Engine.Frame(0.25f);
        Assert.Equal("TitleScene", SceneManager.activeSceneName);
    }

    [Theory]
    [InlineData("fr-FR")] // no French file: English fallback
    [InlineData("en-US")] // device culture supported
    public void LabelsGetEnglishTexts(string culture)
    {
        SceneManager.LoadScene("TitleScene");
        // The culture is set before the labels are built and run, and both cases must end with
        // English texts.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        textsManager labels = Program.BuildTitle();
        Engine.Frame(0.5f);
        foreach (FieldInfo field in Program.labelFields)
            Assert.False(string.IsNullOrEmpty(((Text)field.GetValue(labels)).text), field.Name);
        Assert.Equal("Back", labels._panel20BackText.text);
        Assert.Equal("Tap a word", labels._panel20HeaderText.text);
    }

    [Fact]
    public void UnloadedLabelsIgnoreLaterLanguageChanges()
    {
        SceneManager.LoadScene("TitleScene");
        textsManager labels = Program.BuildTitle();
        Engine.Frame(0.5f);
        // Unloading sends the labels OnDestroy, so the language change below must leave the text
        // that was set by hand.
        SceneManager.LoadScene("Other");
        labels._titleStartText.text = "unloaded";
        LanguageManager.Instance.ChangeLanguage("en");
        Assert.Equal("unloaded", labels._titleStartText.text);
    }

    /// <summary>
    /// One frame with the left button, 0, held at the point.
    /// </summary>
    static void HoldAt(float x, float y)
    {
        Input.heldButton = 0;
        Input.mousePosition = new Vector3(x, y, 0);
        Engine.Frame(0.5f);
    }

    [Fact]
    public void BoardAddsPieceOnlyForPressInsideDuringWriting()
    {
        SceneManager.LoadScene("Writing");
        AppManager app = Program.BuildWriting();
        app.isWritingSection = false;
        HoldAt(150, 150);
        Assert.Empty(app.craies);

        app.isWritingSection = true;
        // The board spans x 100 to 700, since 400 ± 600/2, so x 1000 is outside and adds no piece.
        HoldAt(1000, 50);
        Assert.Empty(app.craies);

        HoldAt(150, 150);
        Transform piece = Assert.Single(app.craies).transform;
        Assert.Equal((150f, 150f), (piece.position.x, piece.position.y));
        Assert.Equal("Board", piece.parent.gameObject.name);
    }

    [Fact]
    public void BoardHoldsAtMost200Pieces()
    {
        SceneManager.LoadScene("Writing");
        AppManager app = Program.BuildWriting();
        // 205 held frames at the board's centre, of which the count must stop at 200.
        for (int frame = 0; frame < 205; frame++)
            HoldAt(400, 300);
        Assert.Equal(200, app.craies.Count);
    }
}
