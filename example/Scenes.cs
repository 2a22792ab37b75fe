/*
 * Builds each scene's objects in code. Build chooses a builder by index, then Fill gives every
 * still-null serialized field of every behaviour a value. Index 0 builds the menu, 1 to 31 the
 * same level layout, 32 the fade and mirror demo, and any higher index the wheel demo. Builders
 * create objects with Make, deactivate them with Hidden, and place and tag them with At. They
 * write fields, including private ones, with Set. Later lookups such as GameObject.Find,
 * Engine.Objects.Last and Fill's search by name take the first or last match in Engine.Objects
 * order, so the order of the calls matters.
 */
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// The game's scenes, built in code with the objects and components the scripts look up, as the
/// engine would load them from the scene files. Scene 0 is the menu, 1 to 31 share one level layout
/// (the scripts tell the levels apart by build index), 32 holds the store assets' fade and mirror
/// demos, 33 their wheel demo.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Gives 34 names in index order: Menu is 0, Tutorial 1, Level1 to Level30 are 2 to 31, Demo 32
    /// and WheelDemo 33.
    /// </summary>
    public static readonly string[] Names = new[] { "Menu", "Tutorial" }
        .Concat(Enumerable.Range(1, 30).Select(n => "Level" + n)).Append("Demo").Append("WheelDemo").ToArray();

    public static void Build(int index)
    {
        if (index == 0) Menu();
        else if (index <= 31) Level();
        else if (index == 32) Demo();
        else WheelDemo();
        // Fill runs after the builder and only touches null fields, so every reference a builder
        // sets by hand is kept.
        Fill();
    }

    static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        GameObject made = new GameObject(name, components);
        // The parent is set while the object is still at the world origin, and the parent setter
        // keeps world position. A child therefore stays at the origin until At moves it.
        if (parent != null) made.transform.parent = parent.transform;
        return made;
    }

    static GameObject Hidden(string name, GameObject parent, params Type[] components)
    {
        GameObject made = Make(name, parent, components);
        // Only this object's own flag is cleared. Children added under it later keep their own
        // flag on but are inactive in the hierarchy until it is shown.
        made.SetActive(false);
        return made;
    }

    static GameObject At(GameObject placed, float x, float y, float z, string tag = null)
    {
        // Sets the world position, not a position relative to the parent.
        placed.transform.position = new Vector3(x, y, z);
        if (tag != null) placed.tag = tag;
        return placed;
    }

    /// <summary>
    /// Reaches non-public fields too, but a private field declared on a base class is not found. A
    /// name that is not found leaves GetField null, and the call then throws.
    /// </summary>
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    static void Menu()
    {
        GameObject mainUI = Make("mainUI", null, typeof(CanvasGroup));
        Make("MainCanvas", mainUI, typeof(CanvasGroup));
        // playCanvas starts hidden, so everything built under it is inactive in the hierarchy
        // until it is shown.
        GameObject playCanvas = Hidden("playCanvas", mainUI);
        GameObject regular = Make("regularCanvas", playCanvas);
        GameObject expansion = Hidden("expansionCanvas", playCanvas);
        Make("button1", regular, typeof(Image));
        Make("button1unlocked", regular, typeof(Image));
        Hidden("button1locked", regular, typeof(Image));
        Make("button21unlocked", expansion, typeof(Image));
        // Range(2, 29) yields 2 to 30. It skips 21 because button 21 was made above with only an
        // unlocked image. Buttons below 21 go under regularCanvas and the rest under the hidden
        // expansionCanvas. Each gets a visible locked image and a hidden unlocked one.
        foreach (int n in Enumerable.Range(2, 29).Where(n => n != 21))
        {
            Make("button" + n + "locked", n < 21 ? regular : expansion, typeof(Image));
            Hidden("button" + n + "unlocked", n < 21 ? regular : expansion, typeof(Image));
        }
        foreach (string label in new[] { "levelInfo", "difficulty", "myBestRunTime", "leastDeaths" }) Make(label, playCanvas, typeof(Text));
        Make("levelImage", playCanvas, typeof(Image));
        Hidden("GoldStar", playCanvas, typeof(Image));
        Hidden("congrats", playCanvas, typeof(Image));
        Hidden("congratsExpansion", playCanvas, typeof(Image));
        Hidden("expansionExplanationCanvas", mainUI, typeof(Image));
        GameObject howToPlay = Hidden("HowToPlayCanvas", mainUI);
        Make("actualFirst", howToPlay, typeof(Image));
        foreach (string page in new[] { "first", "second", "third", "fourth", "fifth", "sixth", "seventh", "eighth", "ninth", "tenth" }) Hidden(page, howToPlay, typeof(Image));
        GameObject options = Hidden("OptionsCanvas", mainUI);
        Make("controllerOn", options, typeof(Toggle));
        foreach (string slider in new[] { "musicSlider", "effectSlider", "sensSlider" }) Make(slider, options, typeof(Slider));
        // Last() is the sensSlider made by the final pass of the loop, so no object may be created
        // between the loop and this line.
        Slider sensSlider = Engine.Objects.Last().GetComponent<Slider>();
        GameObject reset = Hidden("ResetCanvas", mainUI);
        Hidden("resetText", reset, typeof(Image));
        Make("resetTextOriginal", reset, typeof(Image));
        Hidden("askTutorial", mainUI, typeof(CanvasGroup));
        GameObject congratsUI = Hidden("congratsUI", mainUI, typeof(CanvasGroup));
        Make("congratsText", congratsUI, typeof(TextMeshProUGUI));
        Make("congratsTextExpansion", Hidden("congratsUIexpansion", mainUI, typeof(CanvasGroup)), typeof(TextMeshProUGUI));
        Hidden("FlashUI", mainUI, typeof(CanvasGroup));

        AudioSource music = Make("backgroundMusic", null, typeof(AudioSource)).GetComponent<AudioSource>();
        Make("soundEffects", null, typeof(AudioSource));
        // One AudioSource is handed to both controllers, so both act on the same music.
        GameObject musicController = Make("musicController", null, typeof(MusicController), typeof(MainMenuVolume));
        musicController.GetComponent<MusicController>().music = music;
        musicController.GetComponent<MainMenuVolume>().music = music;
        Make("SensitivityController", null, typeof(SensitivityController));
        Make("EventSystem", null, typeof(EventSystem));
        Make("First", null, typeof(Image)).tag = "First";
        MainMenuController menu = Make("MainMenuController", null, typeof(MainMenuController)).GetComponent<MainMenuController>();
        // Both fields are set by hand here rather than left to Fill, whose lookup goes by field
        // name.
        menu.winUI = congratsUI;
        menu.sensitivitySlider = sensSlider;
    }

    /// <summary>
    /// Holds 26 tags: 13 named ones, Trigger1 to Trigger11, then FadeBlock and GravityBlock. Level
    /// makes one block per tag, named and tagged with it.
    /// </summary>
    static readonly string[] TriggerTags = new[] { "WinBlock", "DeathBlock", "JumpBlock", "TopBlock", "DownBlock", "SlugBlock",
        "CautionBlock", "BreakBlock", "ScreamBarrier", "DeathBarrierTutorial", "DeathBlockTutorial", "Elevator", "Trigger" }
        .Concat(Enumerable.Range(1, 11).Select(n => "Trigger" + n)).Concat(new[] { "FadeBlock", "GravityBlock" }).ToArray();

    static void Level()
    {
        // The player stands at the origin, tagged Player so that Host's default mover and other
        // tag lookups find it.
        GameObject player = At(Make("Player", null, typeof(CharacterController), typeof(AudioSource), typeof(Rigidbody),
            typeof(FirstPersonController), typeof(BlockHandler)), 0, 0, 0, "Player");
        player.GetComponent<Rigidbody>().isKinematic = true;
        // The camera is a child of the player 0.8 up. The physics block sits 2.5 ahead of it along
        // z at the same height, and location marks the same point.
        GameObject camera = At(Make("PlayerCamera", player, typeof(BoxCollider), typeof(PickupCube), typeof(ThrowObject)), 0, 0.8f, 0);
        // ThrowObject's player and playerCam are written through Set, which also reaches
        // non-public fields.
        Set(camera.GetComponent<ThrowObject>(), "player", player.transform);
        Set(camera.GetComponent<ThrowObject>(), "playerCam", camera.transform);
        GameObject block = At(Make("PhysicsBlock", null, typeof(BoxCollider), typeof(MeshRenderer), typeof(Rigidbody), typeof(PhysicsBlock)), 0, 0.8f, 2.5f, "PhysicsBlock");
        block.GetComponent<PhysicsBlock>().playerCam = camera.transform;
        At(Make("location", null), 0, 0.8f, 2.5f);
        At(Make("PhysicsFix", null, typeof(BoxCollider), typeof(PhysicsFix)), 0, -20, 0);
        At(Make("topBlock", null), 0, 10, 0);
        At(Make("downBlock", null), 0, -10, 0);
        At(Make("respawnPoint", null), 0, 1, -1);
        At(Make("respawnPoint2", null), 0, 1, -2);
        At(Make("respawnPointFall", null), 0, 1, -3);

        GameObject mainUI = Make("mainUI", null, typeof(CanvasGroup));
        foreach (string label in new[] { "mainUI_totalDeaths", "mainUI_timer", "mainUI_totalCoins" }) Make(label, mainUI, typeof(TextMeshProUGUI));
        Make("mainUI_cautionBlock", mainUI, typeof(TextMeshProUGUI), typeof(Animation));
        Hidden("mainUI_missingCoins", mainUI, typeof(Image));
        Make("tutorialText", Make("animationUI", mainUI, typeof(Animation)), typeof(TextMeshProUGUI));
        Hidden("interactUI", mainUI, typeof(TextMeshProUGUI));
        GameObject winUI = Hidden("winUI", null, typeof(CanvasGroup));
        Make("winUI_time", winUI, typeof(TextMeshProUGUI));
        Make("winUI_totalDeaths", winUI, typeof(TextMeshProUGUI));
        Hidden("winUI_Award", winUI, typeof(Image));
        GameObject loseUI = Hidden("loseUI", null, typeof(CanvasGroup));
        Make("deathUI_totalDeaths", loseUI, typeof(TextMeshProUGUI));
        Make("deathUI_causeOfDeath", loseUI, typeof(TextMeshProUGUI));
        GameObject pauseUI = Hidden("pauseUI", null);
        Make("pauseMenu", pauseUI, typeof(Image));
        GameObject options = Hidden("optionsMenu", pauseUI, typeof(Image));
        foreach (string slider in new[] { "musicSlider", "effectSlider", "sensSlider" }) Make(slider, options, typeof(Slider));
        Hidden("WhiteFadeOut", null, typeof(Image));
        Hidden("blackFadeOut", null, typeof(Image));
        Make("ButtonController", null, typeof(ButtonController));
        // Only the MusicController's player field is set here; the SensitivityController on the
        // same object is left to Fill.
        Set(Make("musicController", null, typeof(MusicController), typeof(SensitivityController)).GetComponent<MusicController>(), "player", player);
        GameObject backgroundMusic = At(Make("backgroundMusic", null, typeof(AudioSource)), 0, 0, 0, "BackgroundMusic");
        At(Make("effectsMusic", null, typeof(AudioSource)), 0, 0, 0, "EffectsMusic");
        player.GetComponent<BlockHandler>().backgroundMusics = new[] { backgroundMusic };
        player.GetComponent<BlockHandler>().playerTransform = player.transform;
        Make("EventSystem", null, typeof(EventSystem));
        Make("First", null, typeof(Image)).tag = "First";

        // Every block sits away from the camera's line of sight, so only the physics block is seen.
        float x = 10;
        // x grows by 3 before each use. The 26 trigger blocks sit at x = 13, 16 … 88, then
        // GravityBlock2 at 91 and the fade cubes at 94 to 100. The 12 coins take 103 to 136 and
        // the four movers 139 to 148. BigCube is at 151, MovePlatform 154, StickBreaker 157,
        // SwapBlock 160 and the mirrors at 163.
        foreach (string tag in TriggerTags) At(Make(tag, null, typeof(BoxCollider), typeof(MeshRenderer)), x += 3, 0, 0, tag);
        // GameObject.Find returns the first active object of that name, which here is the trigger
        // block made just above.
        GameObject.Find("DeathBlock").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("BreakBlock").AddComponent<BreakBlockDetector>();
        GameObject.Find("Elevator").AddComponent<BlockUpDown>();
        // Two blocks get Animation and GravityBlock: the trigger block, and GravityBlock2, which
        // carries the same GravityBlock tag under another name.
        foreach (GameObject gravity in new[] { GameObject.Find("GravityBlock"),
            At(Make("GravityBlock2", null, typeof(BoxCollider), typeof(MeshRenderer)), x += 3, 0, 0, "GravityBlock") })
        {
            gravity.AddComponent<Animation>();
            gravity.AddComponent<GravityBlock>();
        }
        // The fade block's hive is the three numbered FadeCubes placed here.
        GameObject.Find("FadeBlock").AddComponent<FadeHive>().hive = Enumerable.Range(1, 3)
            .Select(n => At(Make("FadeCube" + n, null, typeof(Animation)), x += 3, 0, 0)).ToArray();
        for (int n = 0; n < 12; n++) At(Make("Coin", null, typeof(BoxCollider), typeof(CoinPickup)), x += 3, 0, 0, "Coin");
        foreach (Type mover in new[] { typeof(BlockLeftRight), typeof(BlockRightLeft), typeof(BlockUpDown), typeof(BlockRotate) }) At(Make(mover.Name, null, mover), x += 3, 0, 0);
        At(Make("BigCube", null, typeof(BlockLeftRight)), x += 3, 0, 0);
        At(Make("MovePlatform", null, typeof(BoxCollider), typeof(MovePlatform)), x += 3, 0, 0);
        // This FadeCube has no number and no At, so it stays at the origin and is not part of the
        // hive.
        Make("FadeCube", null, typeof(Animation));
        // The three sticks are made at the origin with no parent.
        At(Make("StickBreaker", null, typeof(BoxCollider), typeof(StickBreaker)), x += 3, 0, 0).GetComponent<StickBreaker>().sticks =
            Enumerable.Range(1, 3).Select(n => Make("Stick" + n, null, typeof(MeshRenderer))).ToArray();
        // The swap block is tagged JumpBlock and carries its own PhysicsBlock, whose camera is set
        // like the main block's.
        SwapBlock swap = At(Make("SwapBlock", null, typeof(BoxCollider), typeof(MeshRenderer), typeof(AudioSource), typeof(Outline),
            typeof(PhysicsBlock), typeof(SwapBlock)), x += 3, 0, 0, "JumpBlock").GetComponent<SwapBlock>();
        swap.isPhysics1 = true;
        swap.isJump2 = true;
        swap.GetComponent<PhysicsBlock>().playerCam = camera.transform;
        Make("physicsLight", null);
        Mirror(x += 3);
    }

    static void Mirror(float x)
    {
        GameObject mirrors = At(Make("Mirrors", null), x, 0, 0);
        // Both mirror parts are children of Mirrors, so Host's show reports them with their own
        // positions and rotations.
        Make("Mirror", mirrors, typeof(MeshRenderer), typeof(MirrorReflectionScript));
        Make("MirrorCamera", mirrors, typeof(MirrorCameraScript));
    }

    static void Demo()
    {
        // m_scene is written by name through reflection with the value "Menu".
        Set(Make("FadeDemo", null, typeof(FadeControllerDEMO2)).GetComponent<FadeControllerDEMO2>(), "m_scene", "Menu");
        Mirror(10);
    }

    static void WheelDemo()
    {
        GameObject wheel = Make("Wheel", null, typeof(Rigidbody), typeof(MeshRenderer), typeof(ExampleWheelController));
        // The controller gets an acceleration of 10 and the wheel's own MeshRenderer as its
        // motionVectorRenderer.
        wheel.GetComponent<ExampleWheelController>().acceleration = 10f;
        wheel.GetComponent<ExampleWheelController>().motionVectorRenderer = wheel.GetComponent<MeshRenderer>();
    }

    /// <summary>
    /// A loaded scene has every reference set: a field left unset here gets the scene's object of
    /// that name, else the scene's one script of that type, else a placeholder named after it.
    /// </summary>
    static void Fill()
    {
        // ToArray takes a snapshot, because Reference can create placeholder objects that would
        // change Engine.Objects during the loop. For the same reason, the placeholders' own fields
        // are not filled.
        foreach (MonoBehaviour behaviour in Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray())
        {
            // Walks from the script's type up to, but not into, MonoBehaviour. DeclaredOnly lists
            // each level's own fields once, including private fields of base classes that one
            // GetFields call on the script's type would miss.
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // A field counts when it is public or marked SerializeField. Value-type fields
                    // are never null, so they are never touched.
                    bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField));
                    if (serialized && field.GetValue(behaviour) == null) field.SetValue(behaviour, Reference(field.FieldType, field.Name));
                }
            }
        }
    }

    static object Reference(Type type, string name)
    {
        // An array field gets an empty array of its element type, so loops over it run zero times.
        if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
        // Types that are not Unity objects, such as string, stay null.
        if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) return null;
        // The match by name takes the first object with that name, whether active or not.
        GameObject named = Engine.Objects.FirstOrDefault(o => o.name == name);
        // A GameObject or Transform field gets the named object, or else a new placeholder object
        // named after the field.
        if (type == typeof(GameObject)) return named ?? new GameObject(name);
        if (type == typeof(Transform)) return (named ?? new GameObject(name)).transform;
        if (typeof(Component).IsAssignableFrom(type))
        {
            // A component field first takes that type from the named object. After that, a script
            // type takes the first such script anywhere. A built-in component type such as
            // AudioSource is not searched by type.
            Component found = named?.GetComponent(type)
                ?? (typeof(MonoBehaviour).IsAssignableFrom(type) ? Engine.Objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null) : null);
            // Failing both, a new object named after the field is created carrying a fresh
            // component of that type.
            return found ?? new GameObject(name, type).GetComponent(type);
        }
        // Any other Unity object type is created with its parameterless constructor and named
        // after the field.
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }
}
