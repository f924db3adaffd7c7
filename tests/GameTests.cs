/*
 * xUnit tests build small scenes from the game's components, step the static engine in 0.1 s
 * frames and check what the scripts did to objects, PlayerPrefs, the volume, the scene and Console
 * output. All tests share that static state, so parallel runs are off and the constructor resets
 * it before each test. Count both counts and destroys matches, so a later count sees only newer
 * objects.
 */
using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts with no saved settings and an empty scene.
public class GameTests
{
    /// <summary>
    /// xUnit builds the class anew for each test, so this runs before every one; the Logo test
    /// relies on the level name staying Test until Menu loads.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel("Test");
    }

    static void Run(float seconds)
    {
        // Run(0.3f) gives 3 frames and Run(1.8f) 18; rounding keeps a quotient such as 3.0000002
        // from adding a frame.
        for (var frame = 0; frame < MathF.Round(seconds / 0.1f); frame++)
            Engine.Frame(0.1f);
    }

    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }

    static int Count(string name)
    {
        var count = 0;
        for (GameObject found; (found = GameObject.Find(name)) != null; count++)
            GameObject.Destroy(found);
        return count;
    }

    static Text Label<T>() where T : Component, new()
    {
        var label = new GameObject("Label");
        var text = label.AddComponent<Text>();
        label.AddComponent<T>();
        return text;
    }

    [Fact]
    public void CrateFlashesOnEachBulletHitAndBurstsOnTheThird()
    {
        var crate = new GameObject("Crate");
        crate.transform.position = new Vector3(1, 2, 0);
        var material = crate.AddComponent<Renderer>().material;
        crate.AddComponent<AudioSource>();
        var box = crate.AddComponent<BoxHealthScript>();
        box.BloodSplash = Prefab("BloodSplash");
        // The collision at 244 is with a plain object named Bullet1, not an Instantiate copy, and
        // it must leave Health at 3 and the colour white.
        var bullet = GameObject.Instantiate(Prefab("Bullet1"), new Vector3(), Quaternion.identity);
        crate.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Bullet1") });
        Run(0.3f);
        Assert.Equal(3, box.Health);
        Assert.Equal(Color.white, material.color);
        // Each hit turns the material red at once and white again within 0.3 s; Health runs 2, 1,
        // 0, and only after the third is the crate gone and a splash copy standing at (1, 2, 0).
        for (var hit = 1; hit <= 3; hit++)
        {
            Assert.Null(GameObject.Find("BloodSplash(Clone)"));
            crate.SendMessage("OnCollisionEnter", new Collision { gameObject = bullet });
            Assert.Equal(Color.red, material.color);
            Run(0.3f);
            Assert.Equal(3 - hit, box.Health);
            Assert.Equal(Color.white, material.color);
        }
        Assert.Null(GameObject.Find("Crate"));
        Assert.Equal(crate.transform.position, GameObject.Find("BloodSplash(Clone)").transform.position);
    }

    [Theory]
    [InlineData(2, 1, 0)]
    [InlineData(1, 0, 1)]
    [InlineData(0, 0.5f, 0.5f)]
    public void SoundSettingSetsTheVolume(int setting, float before, float after)
    {
        PlayerPrefs.SetInt("volumeONOFF", setting);
        AudioListener.volume = before;
        new GameObject("Sound").AddComponent<CheckingSoundAndMusic>();
        Assert.Equal(after, AudioListener.volume);
    }

    [Fact]
    public void BloodSplashAndPoofGoOnTime()
    {
        new GameObject("Splash").AddComponent<DestroyBloodSplit>();
        new GameObject("Poof").AddComponent<DestroyPoof>();
        // The checks bound the lifetimes: Poof between 0.3 and 0.5 s, the splash between 1.9 and
        // 2.1 s.
        Run(0.3f);
        Assert.NotNull(GameObject.Find("Poof"));
        Run(0.2f);
        Assert.Null(GameObject.Find("Poof"));
        Run(1.4f);
        Assert.NotNull(GameObject.Find("Splash"));
        Run(0.2f);
        Assert.Null(GameObject.Find("Splash"));
    }

    [Fact]
    public void EnemyShootsAtOnceThenEveryTwoSecondsUntilStopped()
    {
        var enemy = new GameObject("Enemy").AddComponent<EnemeyShoot>();
        enemy.Gun = new GameObject("Gun");
        enemy.Gun.transform.position = new Vector3(3, 1, 0);
        enemy.bullet = Prefab("Bullet");
        // The first shot comes within the first frame at the gun's position; Count removes it,
        // none comes by 1.9 s, one by 2.1 s, and none in four seconds after stopshootfunction.
        Run(0.1f);
        Assert.Equal(enemy.Gun.transform.position, GameObject.Find("Bullet(Clone)").transform.position);
        Assert.Equal(1, Count("Bullet(Clone)"));
        Run(1.8f);
        Assert.Equal(0, Count("Bullet(Clone)"));
        Run(0.2f);
        Assert.Equal(1, Count("Bullet(Clone)"));
        enemy.stopshootfunction();
        Run(4);
        Assert.Equal(0, Count("Bullet(Clone)"));
    }

    [Fact]
    public void LogoLoadsTheMenuAfterItsDelay()
    {
        new GameObject("Logo").AddComponent<LogoSENCEscript>();
        Run(1.2f);
        Assert.Equal("Test", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Null(GameObject.Find("Logo"));
    }

    [Fact]
    public void RotateObjectTurnsBySpeedEachFrame()
    {
        var spinner = new GameObject("Spinner");
        spinner.AddComponent<RotateObject>().speed = 3;
        // Five frames at speed 3 give 15 degrees, so the turn is speed per frame; per second it
        // would be 1.5.
        Run(0.5f);
        Assert.Equal(new Vector3(0, 0, 15), spinner.transform.rotation.eulerAngles);
    }

    [Fact]
    public void CameraFollowsThePlayerUntilGameOver()
    {
        foreach (var level in Enumerable.Range(1, 15))
            PlayerPrefs.SetInt($"Level{level}Monsters", 4);
        var player = new GameObject("Player");
        player.transform.position = new Vector3(4, 2, 0);
        var camera = new GameObject("Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        var follow = camera.AddComponent<SmoothFollow2D>();
        follow.target = player.transform;
        // Checked before any frame runs: adding SmoothFollow2D alone resets all fifteen counts set
        // to 4 above.
        Assert.All(Enumerable.Range(1, 15), level => Assert.Equal(0, PlayerPrefs.GetInt($"Level{level}Monsters")));
        Run(0.3f);
        // After three frames the camera is partway to (4, 2); three seconds later it is within
        // 0.01 of it, with z kept at -10.
        Assert.InRange(camera.transform.position.x, 1, 3.5f);
        Assert.InRange(camera.transform.position.y, 0.5f, 1.75f);
        Run(3);
        Assert.Equal(4, camera.transform.position.x, 0.01f);
        Assert.Equal(2, camera.transform.position.y, 0.01f);
        Assert.Equal(-10, camera.transform.position.z);
        follow.gameoverfunction();
        var stopped = camera.transform.position;
        player.transform.position = new Vector3(9, 9, 0);
        Run(1);
        Assert.Equal(stopped, camera.transform.position);
    }

    class Jumper : MonoBehaviour
    {
        public int jumps;

        /// <summary>
        /// Jump is private, so it can only be reached by name through a message; jumps counts those
        /// calls.
        /// </summary>
        void Jump() => jumps++;
    }

    [Fact]
    public void EachTouchMakesThePlayerJump()
    {
        var jumper = new GameObject("Player").AddComponent<Jumper>();
        new GameObject("Touch").AddComponent<Touchtest>().player = jumper.gameObject;
        // Two touches for one frame, then none, must give two jumps: one per touch, nothing while
        // the array is empty.
        Input.touches = new Touch[2];
        Run(0.1f);
        Input.touches = new Touch[0];
        Run(0.1f);
        Assert.Equal(2, jumper.jumps);
    }

    [Fact]
    public void BackgroundScrollsWrapsSpeedsUpAndStops()
    {
        var background = new GameObject("Background");
        var material = background.AddComponent<Renderer>().material;
        var scroll = background.AddComponent<textureScroll>();
        Run(0.1f);
        // One 0.1 s frame moves the offset 0.01, a speed of 0.1 per second; after SpeedUp, 0.98 +
        // 0.3 × 0.1 = 1.01 wraps to 0.01, which then holds after gameOver.
        Assert.Equal(0.01f, scroll.offset, 0.0001f);
        scroll.SpeedUp();
        Assert.Equal(0.3f, scroll.speed);
        scroll.offset = 0.98f;
        Run(0.1f);
        Assert.Equal(0.01f, scroll.offset, 0.0001f);
        Assert.Equal(scroll.offset, material.mainTextureOffset.x);
        scroll.gameOver();
        Run(0.2f);
        Assert.Equal(0.01f, scroll.offset, 0.0001f);
    }

    [Fact]
    public void AppLovinInterstitialShowsOnlyInTheMenu()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        new GameObject("Ads").AddComponent<ApplovinShowAd>();
        // The constructor's Test scene yields no interstitial; a new component made after Menu
        // loads does.
        Assert.DoesNotContain("interstitial shows", output.ToString());
        Application.LoadLevel("Menu");
        new GameObject("Ads").AddComponent<ApplovinShowAd>();
        Assert.Contains("interstitial shows", output.ToString());
    }

    [Fact]
    public void WatchedRewardedVideoPaysFiftyCoinsUntilDisabled()
    {
        PlayerPrefs.SetInt("Coins", 120);
        var guy = new GameObject("Chartboost");
        guy.AddComponent<ChartboostScriptGuy>();
        Run(0.1f);
        // Coins go from 120 to 170 by the script's call and to 220 by a direct show, though
        // Chartboost reports a reward of 0; the direct show plays only if a video was cached
        // again, since showRewardedVideo returns on an uncached location.
        ChartboostScriptGuy.instance.ShowVideoChartboost();
        Assert.Equal(170, PlayerPrefs.GetInt("Coins"));
        Chartboost.showRewardedVideo(CBLocation.Default);
        Assert.Equal(220, PlayerPrefs.GetInt("Coins"));
        guy.SetActive(false);
        Chartboost.cacheRewardedVideo(CBLocation.Default);
        Chartboost.showRewardedVideo(CBLocation.Default);
        Assert.Equal(220, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void CoinLabelShowsTheCoins()
    {
        PlayerPrefs.SetInt("Coins", 42);
        var text = Label<Coins>();
        Run(0.1f);
        Assert.Equal("42", text.text);
    }

    [Fact]
    public void ParticlesDrawOnTop()
    {
        var splash = new GameObject("Splash");
        splash.AddComponent<AudioSource>();
        splash.AddComponent<ParticleSystem>();
        var renderer = splash.AddComponent<Renderer>();
        splash.AddComponent<ParticleLayer>();
        Run(0.1f);
        Assert.Equal(10, renderer.sortingOrder);
    }

    [Theory]
    [InlineData(7, "250")]
    [InlineData(0, "old")]
    [InlineData(31, "old")]
    public void PriceLabelShowsThePickedItemsPrice(int buy, string shown)
    {
        PlayerPrefs.SetInt("Buy", buy);
        PlayerPrefs.SetInt("Price7", 250);
        var text = Label<Price>();
        // The label starts as old, so old after the frame means Price wrote nothing: Buy 7 shows
        // Price7's 250, while Buy 0 and 31 leave it.
        text.text = "old";
        Run(0.1f);
        Assert.Equal(shown, text.text);
    }
}
