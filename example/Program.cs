// The host program: does the engine's and the editor's part for the game's scripts over the stand-ins
// in stubs/. It builds each scene from the game's classes, runs frames, presses what a player would
// press and prints what the scripts computed. Arguments key=value set PlayerPrefs ints first.
using UnityEngine;
using UnityEngine.UI;

// Every frame advances 0.02 s, so frames * step turns a frame count into seconds and Run(0.5f) is
// 25 frames.
const float step = 0.02f;
foreach (var argument in args)
{
    // Each argument must read key=value with an integer value, e.g. Coins=500 sets Coins to 500;
    // an argument without '=' makes pair[1] throw, and anything after a second '=' is ignored.
    var pair = argument.Split('=');
    PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
}

Application.LoadLevel("Logo");
var logo = new GameObject("Logo");
logo.AddComponent<LogoSENCEscript>();
logo.AddComponent<CheckingSoundAndMusic>();
var frames = 0;
// The loop has no frame cap, so it ends only once a script loads Menu; 70 frames print as 1.40 s.
for (; Application.loadedLevelName != "Menu"; frames++)
    Engine.Frame(step);
Say($"Scene {Application.loadedLevelName} loaded after {frames * step:F2} s; volume {AudioListener.volume}");

// Ads and Chartboost are made after Menu is loaded, the scene in which the AppLovin test expects
// an interstitial.
var ads = new GameObject("Ads");
ads.AddComponent<ApplovinShowAd>();
new GameObject("Chartboost").AddComponent<ChartboostScriptGuy>();
var coins = Label<Coins>("Coins");
var price = Label<Price>("Price");
// One frame runs before ChartboostScriptGuy.instance is used, as in the reward test, and another
// at 34 before the labels are read.
Engine.Frame(step);
ChartboostScriptGuy.instance.ShowVideoChartboost();
ChartboostScriptGuy.instance.ShowInterstitialAd();
ChartboostScriptGuy.instance.ShowMoreApps();
ads.SendMessage("ShowAdChartboost");
Engine.Frame(step);
Say($"Coins label: {coins.text}; price label: {price.text}");

Application.LoadLevel("Level1");
var player = new GameObject("Player");
player.transform.position = new Vector3(6, 3, 0);
var camera = new GameObject("Camera");
camera.transform.position = new Vector3(0, 0, -10);
camera.AddComponent<SmoothFollow2D>().target = player.transform;
var background = new GameObject("Background");
var texture = background.AddComponent<Renderer>().material;
var scroll = background.AddComponent<textureScroll>();
var spinner = new GameObject("Spinner");
spinner.AddComponent<RotateObject>().speed = 2;
var enemy = new GameObject("Enemy");
var shoot = enemy.AddComponent<EnemeyShoot>();
shoot.Gun = new GameObject("Gun");
shoot.Gun.transform.position = new Vector3(9, 1, 0);
shoot.bullet = Prefab("Bullet1");
var splash = Prefab("BloodSplash");
splash.AddComponent<AudioSource>();
splash.AddComponent<ParticleSystem>();
splash.AddComponent<Renderer>();
splash.AddComponent<DestroyBloodSplit>();
splash.AddComponent<ParticleLayer>().deathenemey = new AudioClip { name = "death" };
var crate = new GameObject("Crate");
crate.AddComponent<Renderer>();
crate.AddComponent<AudioSource>();
var box = crate.AddComponent<BoxHealthScript>();
box.hit = new AudioClip { name = "hit" };
box.BloodSplash = splash;
new GameObject("Poof").AddComponent<DestroyPoof>();
new GameObject("Touch").AddComponent<Touchtest>().player = player;

Input.touches = new Touch[2];
Engine.Frame(step);
Input.touches = new Touch[0];
Run(0.5f);
crate.SendMessage("OnCollisionEnter", new Collision { gameObject = player });
// Three bullet hits 0.5 s apart, each longer than the crate's flash, bring Health from 3 to 0 as
// in the crate test; Find returns whichever Bullet1 clone is alive, or null.
for (var hit = 0; hit < 3; hit++)
{
    crate.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find("Bullet1(Clone)") });
    Run(0.5f);
}
background.SendMessage("SpeedUp");
Run(1);
Say($"Camera {camera.transform.position} following player {player.transform.position}");
Say($"Blood splash standing: {GameObject.Find("BloodSplash(Clone)") != null}; poof gone: {GameObject.Find("Poof") == null}");
// Game over goes by message to the camera, background and enemy; the two seconds after it let the
// printed positions and offset show whether they stopped.
camera.SendMessage("gameoverfunction");
background.SendMessage("gameOver");
enemy.SendMessage("stopshootfunction");
Run(2);
Say($"After game over: camera {camera.transform.position}, player {player.transform.position}");
Say($"Texture offset {texture.mainTextureOffset.x:F3}, still moving: {scroll.moveTexture}");
Say($"Spinner rotation about Z: {spinner.transform.rotation.eulerAngles.z} degrees");
var bullets = 0;
// Counting ends only because Destroy takes each clone out of Find's reach at once.
for (GameObject bullet; (bullet = GameObject.Find("Bullet1(Clone)")) != null; bullets++)
    GameObject.Destroy(bullet);
Say($"Bullets the enemy spawned: {bullets}");
Say($"Crate health {box.Health}, gone: {GameObject.Find("Crate") == null}");
Say($"Blood splash gone: {GameObject.Find("BloodSplash(Clone)") == null}");
Say($"Level1Monsters {PlayerPrefs.GetInt("Level1Monsters")}");

void Run(float seconds)
{
    // Rounding rather than truncating keeps float error such as 24.999 from dropping a frame: 0.5
    // / 0.02 gives 25 frames.
    for (var frame = 0; frame < (int)System.MathF.Round(seconds / step); frame++)
        Engine.Frame(step);
}

static void Say(string line) => MonoBehaviour.print(line);

static Text Label<T>(string name) where T : Component, new()
{
    var label = new GameObject(name);
    var text = label.AddComponent<Text>();
    label.AddComponent<T>();
    return text;
}

// The template stays inactive, and only its Instantiate copies, named with (Clone), are looked up
// by name later.
static GameObject Prefab(string name)
{
    var prefab = new GameObject(name);
    prefab.SetActive(false);
    return prefab;
}
