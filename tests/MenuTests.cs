/*
 * Checks menu and chapter flow in a FieldScene. Finishing a chapter saves progress, infinitum and
 * playtime, and these must still read back after a host reset. The end illustration and the final
 * finish chapters as well. The exit and main menus pause, resume, quit, restart and load scenes.
 * Only one music manager survives, and it keeps playing across scene loads until a StopMusic
 * object is made.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FinishingAChapterSavesProgressAndPlaytimeForTheNextRun()
    {
        var scene = new FieldScene();
        FinishChapter finish = FieldScene.Make<FinishChapter>("Chapter end");
        finish.gameObject.AddComponent<BoxCollider2D>();
        finish.chapterNo = 2;
        Text playtime = FieldScene.Make<Text>("Playtime");
        playtime.gameObject.AddComponent<Playtime>();
        SaveSystem.SetInt("infinitum", 4);
        // After running 10.1 the playtime label starts with "Playtime: 10.", which matches the 10
        // to 10.1 range expected for the saved playtime after the reset.
        Host.Run(10.1f);
        Assert.StartsWith("Playtime: 10.", playtime.text);

        FieldScene.Touch(scene.player, finish.gameObject);
        Host.Step();
        Assert.Equal("Character Selection", Game.Scene);
        // Resetting the host to the intro screen with the same persistent data path means the
        // values asserted next must come from what was saved there.
        Host.Reset(Application.persistentDataPath, "_Intro Screen");
        Assert.Equal((2, 4), (SaveSystem.GetInt("progress"), SaveSystem.GetInt("infinitum")));
        Assert.InRange(SaveSystem.GetFloat("playtime"), 10f, 10.1f);
    }

    [Fact]
    public void TheEndIllustrationAndTheFinalFinishTheChapterToo()
    {
        FieldScene.Begin("CH8-c");
        // The illustration is made with the Respawn tag and starts disabled; ChapterIlluEnd turns
        // it on at once.
        Canvas illustration = FieldScene.Make<Canvas>("End illustration", "Respawn");
        illustration.enabled = false;
        FinishChapter finish = FieldScene.Make<FinishChapter>("Chapter end");
        finish.chapterNo = 8;
        Host.Step();
        finish.gameObject.SendMessage("ChapterIlluEnd");
        Assert.True(illustration.enabled);
        // Progress is still 0 after 2.9 but is 8, with Character Selection loaded, after 3.1, so
        // the chapter ends between those two times.
        Host.Run(2.9f);
        Assert.Equal(0, SaveSystem.GetInt("progress"));
        Host.Run(0.2f);
        Assert.Equal(("Character Selection", 8), (Game.Scene, SaveSystem.GetInt("progress")));

        // Final with chapterNo 9 stores progress 9, which is checked after another reset.
        FinishChapter final = FieldScene.Make<FinishChapter>("Final");
        final.chapterNo = 9;
        final.Final();
        Host.Step();
        Host.Reset(Application.persistentDataPath, "_Intro Screen");
        Assert.Equal(9, SaveSystem.GetInt("progress"));
    }

    [Fact]
    public void MenusRestartPauseQuitAndLoadScenes()
    {
        var scene = new FieldScene();
        MainMenu menu = FieldScene.Make<MainMenu>("Menu");
        ExitGame exit = FieldScene.Make<ExitGame>("Exit");
        (menu.restart, exit.exitMenu) = (new GameObject("Restart?"), new GameObject("Paused"));
        menu.restart.SetActive(false);
        VideoPlayer logo = FieldScene.Make<VideoPlayer>("Logo");
        logo.gameObject.AddComponent<PlayLogo>();
        FieldScene.Make<NeverSleep>("Never sleep");
        SaveSystem.SetInt("progress", 3);
        Host.Step();
        // After one step the logo video plays and the screen is set never to sleep, both set up by
        // the PlayLogo and NeverSleep components.
        Assert.True(logo.isPlaying);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

        exit.PromptExit();
        // Time.time is taken before the step so the test can see it stand still while the exit
        // menu is open and field control is off; after Continue, both resume.
        float time = Time.time;
        Host.Step();
        Assert.Equal((true, time, false), (exit.exitMenu.activeSelf, Time.time, scene.chara.field));
        exit.Continue();
        Host.Step();
        Assert.Equal((false, true), (exit.exitMenu.activeSelf, scene.chara.field));
        Assert.True(Time.time > time);
        exit.Exit();
        Assert.True(Application.hasQuit);

        menu.PromptRestart();
        Assert.True(menu.restart.activeSelf);
        menu.DontRestart();
        Assert.False(menu.restart.activeSelf);
        // RestartGame returns to the intro screen and sets progress, set to 3 above, back to 0.
        menu.RestartGame();
        Host.Step();
        Assert.Equal(("_Intro Screen", 0), (Game.Scene, SaveSystem.GetInt("progress")));

        AudioSource title = FieldScene.Make<AudioSource>("Title");
        title.gameObject.AddComponent<LoadMenu>();
        Host.Step();
        // A click with LoadMenu on the title audio's object starts that audio and loads Character
        // Selection.
        FieldScene.Click();
        Host.Step();
        Assert.Equal((true, "Character Selection"), (title.isPlaying, Game.Scene));
        // LoadByIndex(3) lands in CH1-a, while LoadByString takes a scene name directly.
        FieldScene.Make<SceneManagement>("Loader").LoadByIndex(3);
        Host.Step();
        Assert.Equal("CH1-a", Game.Scene);
        FieldScene.Make<SceneManagement>("Loader").LoadByString("CH2-b");
        Host.Step();
        Assert.Equal("CH2-b", Game.Scene);
    }

    [Fact]
    public void OneMusicManagerPlaysAcrossScenesUntilStopped()
    {
        var scene = new FieldScene();
        // A second MusicManager tagged MM is made beside the scene's own. After one step it is
        // gone and MusicManager.instance is still the scene's, so only the first one survives.
        MusicManager second = FieldScene.Make<MusicManager>("Second", "MM");
        second.fieldTheme = second.gameObject.AddComponent<AudioSource>();
        AudioSource song = FieldScene.Make<AudioSource>("Song");
        song.gameObject.AddComponent<WillYouStopPlaying>();
        song.gameObject.AddComponent<DontDestroy>();
        Host.Step();
        song.Play();
        Assert.True(second == null);
        Assert.Same(scene.music, MusicManager.instance);
        Assert.True(scene.fieldTheme.isPlaying);

        // Loading CH2-b destroys the player but not the field theme or the song marked
        // DontDestroy.
        SceneManager.LoadScene("CH2-b");
        Host.Step();
        Assert.True(scene.player == null);
        Assert.True(scene.fieldTheme.isPlaying && song.isPlaying);
        FieldScene.Make<StopMusic>("Stop music");
        Host.Step();
        Assert.True(scene.music == null && MusicManager.instance == null);

        // With differentUse true this manager leaves its field theme silent. After loading
        // Character Selection and running 1.1, the song carrying WillYouStopPlaying has stopped
        // and been destroyed.
        MusicManager quiet = FieldScene.Make<MusicManager>("Quiet", "MM");
        (quiet.fieldTheme, quiet.differentUse) = (quiet.gameObject.AddComponent<AudioSource>(), true);
        SceneManager.LoadScene("Character Selection");
        Host.Run(1.1f);
        Assert.False(quiet.fieldTheme.isPlaying);
        Assert.False(song.isPlaying);
        Assert.True(song == null);
    }
}
