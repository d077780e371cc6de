// The jobs of each script, through the example's scene: objects made with AddComponent, Start and
// the handlers reached with SendMessage, buttons clicked through their UIButtonMessage.
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    public static Scene Load(int level, int girl = 0, int sound = 0)
    {
        Scene scene = Build(level, girl, sound);
        scene.Start();
        return scene;
    }

    public static Scene Build(int level, int girl, int sound)
    {
        // The level, PlayerPrefs and the statics the tests read last for the whole process, so
        // each build resets GirlNumber and SOUND, and tests run one at a time.
        Application.loadedLevel = level;
        PlayerPrefs.SetInt("GirlNumber", girl);
        PlayerPrefs.SetInt("SOUND", sound);
        return Scene.Build(level);
    }

    public static void Click(this Scene scene, params string[] words)
    {
        // A word that nothing receives fails the test, with the word as the message.
        foreach (string word in words)
            Assert.True(scene.Click(word), word);
    }

    public static string Line(this Scene scene, string start)
    {
        // Throws when no line starts with the prefix.
        return scene.Describe().Split('\n').First(l => l.StartsWith(start));
    }
}

public class ChangeDressesTests
{
    [Fact]
    public void StartShowsOneDefaultPerCategory()
    {
        // Model 0 shows index 0 of each category with no shades; model 2 also shows GirlLower[2]
        // and Girlhat[1] in place of the hair.
        Assert.Equal("pieces: GirlUpper[0] GirlLower[0] GirlShoes[0] GirlHair[0] Girlhat[0] Girlheal[0]", Host.Load(1).Line("pieces"));
        Assert.Equal("pieces: GirlUpper[0] GirlLower[0] GirlLower[2] GirlShoes[0] Girlhat[1] Girlheal[0]", Host.Load(1, 2).Line("pieces"));
    }

    [Fact]
    public void StartSkipsEmptyCategories()
    {
        Scene scene = Host.Build(1, 0, 0);
        ChangeDresses dresses = scene.Find<ChangeDresses>();
        // Zero-length categories must not break Start, which leaves only the heel shown.
        dresses.GirlUpper = dresses.GirlLower = dresses.GirlShoes = dresses.GirlHair = dresses.Girlhat = new GameObject[0];
        scene.Start();
        Assert.Equal("pieces: Girlheal[0]", scene.Line("pieces"));
    }

    [Fact]
    public void HairCyclesHidesHatsAndRecolours()
    {
        Scene scene = Host.Load(1);
        // Hair advances the hair from 0 to 1, hides the hats and binds the swatches to the B hair
        // list.
        scene.Click("Hair");
        Assert.Equal("pieces: GirlUpper[0] GirlLower[0] GirlShoes[0] GirlHair[1] Girlheal[0]", scene.Line("pieces"));
        Assert.Contains("1=HairButtonNameB[0]>ChangeHairTexture", scene.Line("swatches"));
        // The panel lands at x 26.7 at once because the tween jumps straight to its end position.
        Assert.StartsWith("panel x=26.7", scene.Line("panel"));
        scene.Click("3");
        Assert.Contains("GirlHair[1]=HairTextureB[2]", scene.Line("pieces"));
        // Four more presses go 1, 2, 3, 4 and then wrap to 0, where the swatches return to the A
        // list.
        scene.Click("Hair", "Hair", "Hair", "Hair");
        Assert.Contains(" GirlHair[0] ", scene.Line("pieces"));
        Assert.Contains("1=HairButtonNameA[0]>ChangeHairTexture", scene.Line("swatches"));
    }

    [Fact]
    public void ModelTwoRebindsHairOnlyAtTheFirstTwoPieces()
    {
        Scene scene = Host.Load(1, 2);
        // For model 2, piece 1 binds the C list, piece 2 keeps whatever was bound last (here
        // Lower's), and the wrap to 0 binds the B list.
        scene.Click("Hair");
        Assert.Contains("1=HairButtonNameC[0]>ChangeHairTexture", scene.Line("swatches"));
        scene.Click("Lower", "Hair");
        Assert.Contains("1=LowerButtonNameB[0]>ChangeLowerTexture", scene.Line("swatches"));
        scene.Click("Hair", "Hair", "Hair");
        Assert.Contains("1=HairButtonNameB[0]>ChangeHairTexture", scene.Line("swatches"));
    }

    [Fact]
    public void HatCyclesHidesHairAndRebindsOnlyForModelTwo()
    {
        Scene scene = Host.Load(1);
        // Hat after Hair hides the hair and shows Girlhat[1], but for model 0 the swatches keep
        // the hair binding.
        scene.Click("Hair", "Hat");
        Assert.Equal("pieces: GirlUpper[0] GirlLower[0] GirlShoes[0] Girlhat[1] Girlheal[0]", scene.Line("pieces"));
        Assert.Contains("1=HairButtonNameB[0]>ChangeHairTexture", scene.Line("swatches"));

        scene = Host.Load(1, 2);
        // For model 2, Hat rebinds the swatches, and swatch 2 puts HatTextureB[1] on Girlhat[1].
        scene.Click("Hat");
        Assert.Contains("1=HatButtonNameB[0]>ChangeHatTexture", scene.Line("swatches"));
        scene.Click("2");
        Assert.Contains("Girlhat[1]=HatTextureB[1]", scene.Line("pieces"));
    }

    [Fact]
    public void AnimationButtonsPlayClips()
    {
        Scene scene = Host.Load(1);
        scene.Click("Anim");
        Assert.Contains("1=AnimationButtonName[0]>ChangeAnimation", scene.Line("swatches"));
        // Swatch 2 of the animation list plays Run.
        scene.Click("2");
        Assert.EndsWith("animation: Run", scene.Line("panel"));
    }

    [Fact]
    public void ModelThreePlaysItsOwnClips()
    {
        Scene scene = Host.Load(1, 3);
        // Model 3's third animation swatch plays dance1 instead.
        scene.Click("Anim", "3");
        Assert.EndsWith("animation: dance1", scene.Line("panel"));
    }

    [Fact]
    public void ShadesCycleAndRecolour()
    {
        Scene scene = Host.Load(1);
        scene.Click("Shades", "4");
        Assert.Contains("GirlShades[1]=ShadeTextureB[3]", scene.Line("pieces"));
        Assert.Contains("1=ShadesButtonNameB[0]>ChangeShadesTexture", scene.Line("swatches"));
    }

    [Fact]
    public void ModelThreeShadesAndTopLeaveSwatchesAndPanelOut()
    {
        Scene scene = Host.Load(1, 3);
        foreach (string press in new[] { "Shades", "Top" })
        {
            scene.Click(press);
            // "1=>" means an empty sprite name and no function, so the swatches stay unbound and
            // the panel stays at x 150, while the pieces still change.
            Assert.Equal("swatches: 1=> 2=> 3=> 4=>", scene.Line("swatches"));
            Assert.StartsWith("panel x=150", scene.Line("panel"));
        }
        Assert.Equal("pieces: GirlUpper[0]=TopTextureA[1] GirlLower[0] GirlShoes[0] GirlHair[0] Girlhat[0] GirlShades[1] Girlheal[0]", scene.Line("pieces"));
    }

    [Fact]
    public void TopCyclesAndRecolours()
    {
        Scene scene = Host.Load(1);
        scene.Click("Top", "1");
        Assert.StartsWith("pieces: GirlUpper[1]=TopTextureB[0] GirlLower[0]", scene.Line("pieces"));
        Assert.Contains("1=TopButtonNameB[0]>ChangeUpperTexture", scene.Line("swatches"));
    }

    [Fact]
    public void LowerCyclesThroughEveryPieceAndRecolours()
    {
        Scene scene = Host.Load(1);
        // Lower walks through all five pieces; swatch 2 on piece 4 applies LowerTextureE[1], and a
        // fifth press wraps to 0.
        foreach (int expected in new[] { 1, 2, 3, 4 })
        {
            scene.Click("Lower");
            Assert.Contains(" GirlLower[" + expected + "] ", scene.Line("pieces"));
        }
        scene.Click("2");
        Assert.Contains("GirlLower[4]=LowerTextureE[1]", scene.Line("pieces"));
        Assert.Contains("1=LowerButtonNameE[0]>ChangeLowerTexture", scene.Line("swatches"));
        scene.Click("Lower");
        Assert.Contains(" GirlLower[0] ", scene.Line("pieces"));
    }

    [Fact]
    public void ModelTwoHidesTheThirdLowerOnlyAtTheSecond()
    {
        Scene scene = Host.Load(1, 2);
        scene.Click("Lower");
        Assert.StartsWith("pieces: GirlUpper[0] GirlLower[1] GirlShoes[0]", scene.Line("pieces"));
        scene.Click("Lower", "Lower");
        // Model 2 shows both GirlLower[2] and GirlLower[3] at piece 3, since the third piece is
        // hidden only when stepping to the second.
        Assert.StartsWith("pieces: GirlUpper[0] GirlLower[2] GirlLower[3] GirlShoes[0]", scene.Line("pieces"));
    }

    [Fact]
    public void ShoesCycleTogglingTheHeelAndRecolourEachChild()
    {
        Scene scene = Host.Load(1);
        foreach (int expected in new[] { 1, 2, 3, 4, 0 })
        {
            scene.Click("Shoes");
            Assert.Contains(" GirlShoes[" + expected + "] ", scene.Line("pieces"));
            // The heel stays shown at shoe indices 0, 1 and 2 and is hidden at 3 and 4.
            Assert.Equal(expected < 3, scene.Find("Girlheal[0]").activeSelf);
        }
        scene.Click("Shoes", "4");
        // A swatch recolours both shoe children, and its function is ChangeSleeperTexture.
        Assert.Contains("GirlShoes[1]=ShoesTextureB[3]/ShoesTextureB[3]", scene.Line("pieces"));
        Assert.Contains("1=ShoesButtonNameB[0]>ChangeSleeperTexture", scene.Line("swatches"));
    }
}

public class RateMeTests
{
    [Fact]
    public void StartHidesTheRateButton()
    {
        Assert.StartsWith("dialog shown; rate button hidden, sprite ''", Host.Load(0).Line("dialog"));
    }

    [Fact]
    public void HoverFillsStarsAndPicksTheButton()
    {
        Scene scene = Host.Load(0);
        scene.Click("3");
        // Star 3 fills three stars and shows the rate button with sprite 'rate'; star 2 fills two
        // and switches it to 'contact'.
        Assert.Equal("dialog shown; rate button shown, sprite 'rate'; stars: star star star star-base star-base", scene.Line("dialog"));
        scene.Click("2");
        Assert.Equal("dialog shown; rate button shown, sprite 'contact'; stars: star star star-base star-base star-base", scene.Line("dialog"));
    }

    [Fact]
    public void RateSplitsBetweenFeedbackAndStore()
    {
        Scene scene = Host.Load(0);
        // OnRate names no button, so Click broadcasts it; with no star hovered it opens the e-mail
        // composer. The statics are cleared first because they persist between tests.
        EtceteraAndroid.composedEmail = Application.openedURL = null;
        scene.Click("OnRate");
        Assert.NotNull(EtceteraAndroid.composedEmail);

        EtceteraAndroid.composedEmail = null;
        // Three stars open the store URL only; two stars open the e-mail only.
        scene.Click("3", "Rate");
        Assert.Null(EtceteraAndroid.composedEmail);
        Assert.NotNull(Application.openedURL);

        Application.openedURL = null;
        scene.Click("2", "Rate");
        Assert.NotNull(EtceteraAndroid.composedEmail);
        Assert.Null(Application.openedURL);
    }

    [Fact]
    public void DismissRestoresTheMenuAndDismissReviewOnlyItsColliders()
    {
        Scene scene = Host.Load(0);
        scene.Click("Dismiss");
        Assert.StartsWith("dialog hidden", scene.Line("dialog"));
        // Dismiss shows the buttons, enables their colliders and moves the lock to (0, -41.73,
        // 700).
        Assert.Equal("menu buttons: Play shown collider on Options shown collider on; lock at (0, -41.73, 700)", scene.Line("menu"));

        scene = Host.Load(0);
        scene.Click("DismissReview");
        Assert.StartsWith("dialog hidden", scene.Line("dialog"));
        // DismissReview enables only the colliders, leaving the buttons hidden and the lock at the
        // origin.
        Assert.Equal("menu buttons: Play hidden collider on Options hidden collider on; lock at (0, 0, 0)", scene.Line("menu"));
    }
}

public class SoundmanagerTests
{
    [Fact]
    public void StartPlaysMenuOrModelMusic()
    {
        Assert.Equal("sound playing: 0", Host.Load(0).Line("sound"));
        // The menu plays source 0; model 2 in the dress-up scene plays source 2.
        Assert.Equal("sound playing: 2", Host.Load(1, 2).Line("sound"));
    }

    [Fact]
    public void ModelOutOfRangeSkipsTheMusicAndItsPause()
    {
        // Model 6 starts no music, so after the gem sound and PauseSoundGame only effect source 1
        // plays.
        Scene scene = Host.Load(1, 6);
        scene.Click("PlayGemCollectSound", "PauseSoundGame");
        Assert.Equal("sound playing: 1", scene.Line("sound"));
    }

    [Fact]
    public void EffectsPlayTheirSources()
    {
        Scene scene = Host.Load(0);
        scene.Click("PlayGemCollectSound", "PlayCompleteSound", "PlayCaptureSound");
        // Gem plays 1, complete plays 4 and capture plays 5, alongside music 0.
        Assert.Equal("sound playing: 0 1 4 5", scene.Line("sound"));
    }

    [Fact]
    public void ShortAudiosSkipCompleteAndCapture()
    {
        Scene scene = Host.Load(0);
        Soundmanager sound = scene.Find<Soundmanager>();
        // With only four sources, complete and capture still receive the message but play nothing.
        sound.Audios = sound.Audios.Take(4).ToArray();
        scene.Click("PlayCompleteSound", "PlayCaptureSound");
        Assert.Equal("sound playing: 0", scene.Line("sound"));
    }

    [Fact]
    public void StoredSoundOneMutesMusicAndEffects()
    {
        // SOUND stored as 1 silences the music and every effect.
        Scene scene = Host.Load(0, 0, 1);
        scene.Click("PlayGemCollectSound", "PlayCompleteSound", "PlayCaptureSound");
        Assert.Equal("sound playing: ", scene.Line("sound"));
    }

    [Fact]
    public void StopAndPause()
    {
        Scene scene = Host.Load(1, 2);
        // PauseSoundGame pauses model 2's music, PauseSound pauses the menu music, and StopSound
        // silences every source, effects included.
        scene.Click("PlayGemCollectSound", "PauseSoundGame");
        Assert.Equal("sound playing: 1", scene.Line("sound"));

        scene = Host.Load(0);
        scene.Click("PlayGemCollectSound", "PauseSound");
        Assert.Equal("sound playing: 1", scene.Line("sound"));
        scene.Click("StopSound");
        Assert.Equal("sound playing: ", scene.Line("sound"));
    }
}
