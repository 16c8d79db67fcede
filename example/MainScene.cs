/*
 * Builds the Main scene in code. Every parentless object is created inactive and recorded in
 * s_Roots. Fields are wired while nothing can wake, and Build then activates the recorded roots,
 * with the GameManager last. Reusable pieces (the configuration prefabs, the three level prefabs,
 * the spawned obstacle and the level-select item) are taken out of s_Roots by prefab and handed to
 * StandIn.MakePrefab, so the final loop never activates them. The GameManager, the menus and the
 * level-select content share one LevelsList, whose Levels list holds the level prefabs.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene "Main", built in code as the game's Unity scene holds it. Settings come from the
/// game's Resources; of them only the prefab fields are filled here.
/// </summary>
public static class MainScene
{
    public const string k_Name = "Main";

    /// <summary>
    /// Parentless objects made so far that have not been turned into prefabs; Build empties the
    /// list once it has activated them.
    /// </summary>
    private static List<GameObject> s_Roots = new List<GameObject>();

    public static void Build()
    {
        GameObject t_Camera = make("Main Camera", null, 0, 0);
        t_Camera.tag = "MainCamera";
        // A z of -10 keeps the z=0 plane, where Level places new lines, in front of the camera.
        t_Camera.transform.position = new Vector3(0, 0, -10);
        // An orthographic size of 5 shows 10 world units from top to bottom.
        t_Camera.AddComponent<Camera>().orthographicSize = 5;

        // The configuration's prefab fields are set before the final loop wakes any script that
        // reads them, such as Level reading LinePrefab when it spawns a line.
        fillPrefabs();

        GameObject t_GameManager = root("GameManager");
        LevelsList t_LevelsList = t_GameManager.AddComponent<LevelsList>();
        // Levels holds prefabs in play order, so level(1) sits at index 0; LevelsList.Start
        // chooses among them from the saved progress.
        t_LevelsList.Levels = new List<GameObject> { level(1), level(2), level(3) };
        t_GameManager.AddComponent<GameManager>().LevelsList = t_LevelsList;
        t_GameManager.AddComponent<GameState>();

        GameObject t_DestroyZone = make("DestroyZone", null, 0, 0);
        DestroyZone t_Zone = t_DestroyZone.AddComponent<DestroyZone>();
        // All four triggers sit on the DestroyZone object with no offset; the two side ones are 1
        // by 12 units and the top and bottom ones 8 by 1, against a view 10 units high.
        t_Zone.Margin = 0.5f;
        t_Zone.Left = trigger(t_DestroyZone, new Vector2(1, 12));
        t_Zone.Right = trigger(t_DestroyZone, new Vector2(1, 12));
        t_Zone.Up = trigger(t_DestroyZone, new Vector2(8, 1));
        t_Zone.Down = trigger(t_DestroyZone, new Vector2(8, 1));

        // canvas returns the menu's inner root, so these buttons become children of the part the
        // menu shows and hides; MainMenu and GameMenu start shown and the rest start hidden.
        GameObject t_Root = canvas<MainMenu>("MainMenu", true);
        button<ButtonHome>("HomeButton", t_Root);
        button<ButtonHelp>("HelpButton", t_Root).LevelsList = t_LevelsList;
        button<ButtonSkip>("SkipButton", t_Root).LevelsList = t_LevelsList;
        // The sound and music buttons get sprite pairs named SoundOn and SoundOff, and MusicOn and
        // MusicOff.
        audioButton(button<ButtonSound>("SoundButton", t_Root), "Sound");
        audioButton(button<ButtonMusic>("MusicButton", t_Root), "Music");
        button<ButtonRate>("RateButton", t_Root);

        t_Root = canvas<GameMenu>("GameMenu", true);
        button<ButtonRestartLevel>("RestartButton", t_Root).LevelsList = t_LevelsList;
        // One object holds both the CurrentLevelText script and the TextMeshProUGUI it is given.
        GameObject t_Label = ui("CurrentLevelText", t_Root);
        t_Label.AddComponent<CurrentLevelText>().LevelText = t_Label.AddComponent<TextMeshProUGUI>();
        // The game menu's star text passes true for CheckStarsOnLevel, while the level-select one
        // passes false.
        starsText("TotalStarsText", t_Root, t_LevelsList, true);

        t_Root = canvas<GameOverWinMenu>("GameOverWinMenu", false);
        // Because canvas returns the inner root, the menu script is found on that root's parent,
        // the canvas object.
        GameOverWinMenu t_WinMenu = t_Root.transform.parent.GetComponent<GameOverWinMenu>();
        t_WinMenu.LevelsList = t_LevelsList;
        t_WinMenu.Stars = new List<Image> { image("WinStar1", t_Root, null), image("WinStar2", t_Root, null), image("WinStar3", t_Root, null) };
        t_WinMenu.StarActive = sprite("StarActive", 100, 100);
        t_WinMenu.StarNegative = sprite("StarNegative", 100, 100);
        t_WinMenu.Animation = new GameOverWinMenu.AnimationData { TimeStarShow = 0.3f, DelayFirstStar = 0.2f, DelayPerStar = 0.2f };
        t_WinMenu.DelayToShow = 1;
        button<ButtonNextLevel>("NextButton", t_Root).LevelsList = t_LevelsList;
        // Try Again is wired like any restart button and is also handed to the win menu as a
        // GameObject.
        ButtonRestartLevel t_TryAgain = button<ButtonRestartLevel>("TryAgainButton", t_Root);
        t_TryAgain.LevelsList = t_LevelsList;
        t_WinMenu.TryAgainButton = t_TryAgain.gameObject;

        t_Root = canvas<GameOverFailMenu>("GameOverFailMenu", false);
        button<ButtonRestartLevel>("FailRestartButton", t_Root).LevelsList = t_LevelsList;

        t_Root = canvas<LevelSelectMenu>("LevelSelectMenu", false);
        // The level-select layout uses an indent of 150 at the start and end, 200 between items,
        // and three items per row.
        LevelSelectContent t_Content = ui("LevelSelectContent", t_Root).AddComponent<LevelSelectContent>();
        t_Content.LevelsList = t_LevelsList;
        // LevelSelectContent is given the item prefab itself, built once here, not an instance of
        // it.
        t_Content.LevelSelectItemPrefab = levelSelectItem();
        t_Content.IndentBegin = 150;
        t_Content.IndentItemBetween = 200;
        t_Content.IndentEnd = 150;
        t_Content.CountItemsInRow = 3;
        starsText("LevelSelectStarsText", t_Root, t_LevelsList, false);

        t_Root = canvas<RateUsMenu>("RateUsMenu", false);
        RateUsMenu t_RateUsMenu = t_Root.transform.parent.GetComponent<RateUsMenu>();
        // The win menu gets a reference to the rate-us menu, and the yes and no buttons call that
        // menu's methods directly instead of going through a ButtonBase script.
        t_WinMenu.RateUsMenu = t_RateUsMenu;
        listen("RateUsYesButton", t_Root).onClick.AddListener(t_RateUsMenu.ButtonDownRateUsYes);
        listen("RateUsNoButton", t_Root).onClick.AddListener(t_RateUsMenu.ButtonDownRateUsNo);

        // The fade overlay is a parentless UI root with a fully transparent black Image, and it is
        // activated together with the other roots.
        GameObject t_Fade = ui("FadeCanvas", null);
        t_Fade.AddComponent<Image>().color = new Color(0, 0, 0, 0);
        t_Fade.AddComponent<FadeCanvas>();

        // The game manager wakes last, so that the menus hear the first level load.
        s_Roots.Remove(t_GameManager);
        // Remove followed by Add moves the GameManager to the end of the list. In this build the
        // activation order is Main Camera, DestroyZone, the six menu canvases, FadeCanvas and then
        // GameManager.
        s_Roots.Add(t_GameManager);
        foreach (GameObject t_Object in s_Roots)
        {
            t_Object.SetActive(true);
        }
        // Clearing the list means a second Build does not activate the first build's objects
        // again.
        s_Roots.Clear();
    }

    /// <summary>
    /// The prefabs that the game's settings name; only these fields are filled from code.
    /// </summary>
    private static void fillPrefabs()
    {
        // These fields are written on the configuration asset returned by
        // GameConfiguration.Instance, so the values live on that shared object and not in the
        // scene.
        LineData t_LineData = GameConfiguration.Instance.LineData;
        // line with no parent makes a root, and prefab then takes it out of s_Roots.
        t_LineData.LinePrefab = prefab(line<Line>("Line", null).gameObject);

        GameObject t_Hit = root("LineHit");
        t_Hit.AddComponent<ParticleSystem>();
        t_LineData.LineHitPrefab = prefab(t_Hit);

        ShadowData t_ShadowData = GameConfiguration.Instance.ShadowData;
        GameObject t_ShadowSprite = root("ShadowSprite");
        // The ShadowSprite script is pointed at the SpriteRenderer on its own object.
        t_ShadowSprite.AddComponent<ShadowSprite>().spriteRenderer = t_ShadowSprite.AddComponent<SpriteRenderer>();
        t_ShadowData.ShadowSpritePrefab = prefab(t_ShadowSprite);

        GameObject t_ShadowMesh = root("ShadowMesh");
        t_ShadowMesh.AddComponent<MeshRenderer>();
        t_ShadowMesh.AddComponent<MeshFilter>();
        t_ShadowMesh.AddComponent<ShadowMesh>();
        t_ShadowData.ShadowMeshPrefab = prefab(t_ShadowMesh);
    }

    /// <summary>
    /// A level prefab: the ball, the goal with its win area, stars, and some of the level pieces.
    /// </summary>
    private static GameObject level(int i_Number)
    {
        // Each level starts as an inactive root with its children made under it, so none of their
        // scripts wake during the build.
        GameObject t_Level = root("Level " + i_Number);
        t_Level.AddComponent<Level>();
        Transform t_Parent = t_Level.transform;

        // The ball starts at local (0, 3); its 50-pixel sprite at 100 pixels per unit is 0.5 units
        // wide, which matches the collider radius of 0.25.
        GameObject t_Ball = make("Ball", t_Parent, 0, 3);
        t_Ball.tag = "Ball";
        t_Ball.AddComponent<SpriteRenderer>().sprite = sprite("Ball", 50, 50);
        t_Ball.AddComponent<CircleCollider2D>().radius = 0.25f;
        t_Ball.AddComponent<Rigidbody2D>();
        t_Ball.AddComponent<SetDynamic>();
        t_Ball.AddComponent<ShadowCreator>();

        // The goal is kinematic, so physics does not push it; it has no collider of its own, and
        // its WinArea child at (0, 0.2) carries the trigger.
        GameObject t_Goal = make("Goal", t_Parent, 1.5f, -4);
        t_Goal.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        GameObject t_Particles = make("GoalParticles", t_Goal.transform, 0, 0);
        // The win particles start inactive, and the ParticleSystem on that object goes into the
        // win animation data.
        t_Particles.SetActive(false);
        t_Goal.AddComponent<Goal>().GameWinAnimation = new Goal.GameWinAnimationData {
            Velocity = 5, WheelTime = 0.5f,
            Wheel01 = make("Wheel01", t_Goal.transform, -0.3f, -0.2f).transform,
            Wheel02 = make("Wheel02", t_Goal.transform, 0.3f, -0.2f).transform,
            GameWinParticles = t_Particles.AddComponent<ParticleSystem>()
        };
        GameObject t_WinArea = make("WinArea", t_Goal.transform, 0, 0.2f);
        trigger(t_WinArea, new Vector2(0.8f, 0.3f));
        t_WinArea.AddComponent<WinArea>();

        // The star count is 4 minus the level number: level 1 gets three stars, level 2 two and
        // level 3 one, placed at x = -0.5, 0.5 and 1.5 in that order.
        for (int i = 1; i <= 4 - i_Number; i++)
        {
            star("Star" + i, t_Parent, -1.5f + i, 1);
        }

        // Any number other than 1 or 2 falls to the default branch, so level 3 gets the spawner,
        // the mesh and the cloud.
        switch (i_Number)
        {
            case 1:
                // HelpId 0 is the first help step and 1 the second, each with its own world start
                // and end.
                helpLine("HelpLine", t_Parent, 0, new Vector3(-1, 0, 0), new Vector3(0.5f, -1, 0));
                helpLine("HelpLine2", t_Parent, 1, new Vector3(0.5f, -2, 0), new Vector3(1.5f, -3, 0));
                GameObject t_Obstacle = make("Obstacle", t_Parent, -2, -2);
                t_Obstacle.AddComponent<BoxCollider2D>().size = new Vector2(1, 0.3f);
                t_Obstacle.AddComponent<Obstacle>();
                break;
            case 2:
                // The prepared line is built like a drawn line at the level's origin and flagged
                // with IsPreparedLine.
                line<Line>("PreparedLine", t_Parent).IsPreparedLine = true;
                // RotatorTransform gets a Speed of 90, while the bar and the platform below are
                // kinematic bodies with box colliders.
                make("Rotator", t_Parent, -1.5f, -1).AddComponent<RotatorTransform>().Speed = 90;
                GameObject t_Bar = make("RotatingBar", t_Parent, 1.5f, -1);
                t_Bar.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
                t_Bar.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 0.2f);
                t_Bar.AddComponent<RotatorRigidBody>();
                GameObject t_Platform = make("MovingPlatform", t_Parent, -1, -2.5f);
                t_Platform.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
                t_Platform.AddComponent<BoxCollider2D>().size = new Vector2(1, 0.2f);
                MovingRigidBody t_Moving = t_Platform.AddComponent<MovingRigidBody>();
                t_Moving.Destination = new Vector3(2, 0, 0);
                t_Moving.Duration = 2;
                break;
            default:
                // SpawnedObstacle is made as a separate root, not under the level, and becomes the
                // spawner's prefab.
                GameObject t_Spawned = root("SpawnedObstacle");
                t_Spawned.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.2f);
                t_Spawned.AddComponent<Obstacle>();
                DistanceSpawner t_Spawner = make("Spawner", t_Parent, -2, 0).AddComponent<DistanceSpawner>();
                t_Spawner.ObjectPrefab = prefab(t_Spawned);
                // Count and Distance are ranges: 2 to 3 for Count, and 1.5 to 2 for Distance.
                t_Spawner.Count = new MKRangeIntValue(2, 3);
                t_Spawner.Distance = new MKRangeValue(1.5f, 2);
                GameObject t_Mesh = make("MeshObject", t_Parent, 1, 0);
                t_Mesh.AddComponent<MKMeshRenderer2D>();
                // The mesh is a single right triangle with corners at (0, 0), (1, 0) and (0, 1),
                // with UVs that match.
                t_Mesh.AddComponent<MeshFilter>().mesh = new Mesh {
                    vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) },
                    triangles = new[] { 0, 1, 2 },
                    uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1) }
                };
                t_Mesh.AddComponent<ShadowCreator>();
                TweenMove t_Cloud = make("Cloud", t_Parent, -1, 4).AddComponent<TweenMove>();
                t_Cloud.TweenMoveBegin = new TweenMove.TweenMoveBeginData();
                t_Cloud.Position = new Vector3(2, 0, 0);
                t_Cloud.Duration = 3;
                t_Cloud.IsAwake = true;
                t_Cloud.IsSetLoops = true;
                break;
        }

        // The level root leaves s_Roots here, so it stays inactive after Build.
        return prefab(t_Level);
    }

    /// <summary>
    /// A star whose pickup grows and fades where the star was.
    /// </summary>
    private static void star(string i_Name, Transform i_Parent, float i_X, float i_Y)
    {
        GameObject t_Star = make(i_Name, i_Parent, i_X, i_Y);
        t_Star.AddComponent<SpriteRenderer>().sprite = sprite("Star", 50, 50);
        // The star's circle collider is a trigger, so it does not block the ball.
        t_Star.AddComponent<CircleCollider2D>().isTrigger = true;

        GameObject t_Pickup = make(i_Name + "Pickup", t_Star.transform, 0, 0);
        t_Pickup.AddComponent<SpriteRenderer>().sprite = sprite("StarPickup", 50, 50);
        TweenScale t_Scale = t_Pickup.AddComponent<TweenScale>();
        t_Scale.ScaleBegin = new TweenScale.ScaleBeginData { IsWork = true, Scale = 0 };
        t_Scale.ScaleEnd = 1.5f;
        t_Scale.Duration = 0.3f;
        t_Scale.IsOnEnable = true;
        TweenFade t_Fade = t_Pickup.AddComponent<TweenFade>();
        t_Fade.FadeBegin = new TweenFade.FadeBeginData { IsWork = true, Fade = 1 };
        t_Fade.Duration = 0.5f;
        t_Fade.IsOnEnable = true;
        // The pickup is switched off after both tweens are set with IsOnEnable, and Star receives
        // it as PickupGO.
        t_Pickup.SetActive(false);

        t_Star.AddComponent<Star>().PickupGO = t_Pickup;
    }

    /// <summary>
    /// A line with its two ends, its sprite and the hand that draws it.
    /// </summary>
    private static T line<T>(string i_Name, Transform i_Parent) where T : Line
    {
        // A line is built at the parent's origin with Left at local x 0 and Right at x 1, so a
        // fresh line is one unit long; the sprite sits at the midpoint 0.5 and the hand at the
        // right end.
        GameObject t_Line = make(i_Name, i_Parent, 0, 0);
        // The BoxCollider2D keeps its default size.
        t_Line.AddComponent<BoxCollider2D>();
        T t_Script = t_Line.AddComponent<T>();
        t_Script.Left = make(i_Name + "Left", t_Line.transform, 0, 0).transform;
        t_Script.Right = make(i_Name + "Right", t_Line.transform, 1, 0).transform;
        t_Script.LineSprite = make(i_Name + "Sprite", t_Line.transform, 0.5f, 0).AddComponent<SpriteRenderer>();
        t_Script.LineSprite.sprite = sprite("Line", 100, 10);
        GameObject t_Hand = make(i_Name + "Hand", t_Line.transform, 1, 0);
        t_Hand.AddComponent<SpriteRenderer>().sprite = sprite("Hand", 60, 60);
        t_Script.Hand = t_Hand.transform;
        return t_Script;
    }

    /// <summary>
    /// One step of the level's help: its hand draws the line once the steps before it are drawn.
    /// </summary>
    private static void helpLine(string i_Name, Transform i_Parent, int i_HelpId, Vector3 i_Start, Vector3 i_End)
    {
        LineHelp t_Help = line<LineHelp>(i_Name, i_Parent);
        // The start becomes the line's world position and the end becomes Right's world position,
        // replacing the one-unit default that line sets.
        t_Help.transform.position = i_Start;
        t_Help.Right.position = i_End;
        t_Help.Velocity = 2;
        t_Help.HelpId = i_HelpId;
    }

    private static GameObject levelSelectItem()
    {
        // The item is a parentless UI root that prefab removes from s_Roots, and its Button calls
        // ButtonLevelSelect.Down.
        GameObject t_Item = ui("LevelItem", null);
        t_Item.AddComponent<Image>();
        Button t_Button = t_Item.AddComponent<Button>();
        ButtonLevelSelect t_Select = t_Item.AddComponent<ButtonLevelSelect>();
        t_Button.onClick.AddListener(t_Select.Down);
        t_Select.BaseOpenImage = sprite("LevelOpen", 150, 150);
        t_Select.BaseLockImage = sprite("LevelLocked", 150, 150);

        GameObject t_Normal = ui("Normal", t_Item);
        GameObject t_Text = ui("LevelText", t_Normal);
        GameObject t_StarArea = ui("StarArea", t_Normal);
        // Normal holds the level text, the lock image and three star images; Block is a second
        // branch with its own star-count Text.
        t_Select.NormalSprite = new ButtonLevelSelect.NormalSpriteData {
            Root = t_Normal.transform,
            LevelText = t_Text.AddComponent<Text>(),
            LockImage = image("Lock", t_Normal, sprite("Lock", 60, 60)).gameObject,
            StarArea = t_StarArea,
            Stars = new List<Image> { image("ItemStar1", t_StarArea, null), image("ItemStar2", t_StarArea, null), image("ItemStar3", t_StarArea, null) },
            StarNormal = sprite("StarActive", 100, 100),
            StarGray = sprite("StarNegative", 100, 100)
        };

        GameObject t_Block = ui("Block", t_Item);
        t_Select.BlockSprite = new ButtonLevelSelect.BlockSpriteData {
            Root = t_Block.transform,
            StarCount = ui("BlockStarCount", t_Block).AddComponent<Text>()
        };
        return prefab(t_Item);
    }

    /// <summary>
    /// A canvas with its menu script; returns the menu's root, which its Show and Hide toggle.
    /// </summary>
    private static GameObject canvas<T>(string i_Name, bool i_IsShown) where T : CanvasBase
    {
        GameObject t_Canvas = ui(i_Name, null);
        GameObject t_Root = ui(i_Name + "Root", t_Canvas);
        // Only the inner root is switched off for hidden menus; the canvas itself is a root, and
        // Build activates it like the others.
        t_Root.SetActive(i_IsShown);
        t_Canvas.AddComponent<T>().Root = t_Root;
        return t_Root;
    }

    private static T button<T>(string i_Name, GameObject i_Parent) where T : ButtonBase
    {
        // The ButtonBase script lives on the same object as the Button, and its Down is added to
        // onClick.
        T t_Script = listen(i_Name, i_Parent).gameObject.AddComponent<T>();
        t_Script.GetComponent<Button>().onClick.AddListener(t_Script.Down);
        return t_Script;
    }

    private static Button listen(string i_Name, GameObject i_Parent)
    {
        GameObject t_Button = ui(i_Name, i_Parent);
        // The Image is added before the Button, and audioButton later uses it as the button's
        // picture.
        t_Button.AddComponent<Image>();
        return t_Button.AddComponent<Button>();
    }

    private static void audioButton(ButtonAudioBase i_Button, string i_Name)
    {
        i_Button.Image = i_Button.GetComponent<Image>();
        i_Button.NormalImage = sprite(i_Name + "On", 80, 80);
        i_Button.MuteImage = sprite(i_Name + "Off", 80, 80);
    }

    private static void starsText(string i_Name, GameObject i_Parent, LevelsList i_LevelsList, bool i_CheckStarsOnLevel)
    {
        GameObject t_Object = ui(i_Name, i_Parent);
        TotalStarsText t_Stars = t_Object.AddComponent<TotalStarsText>();
        t_Stars.Text = t_Object.AddComponent<Text>();
        t_Stars.LevelsList = i_LevelsList;
        t_Stars.CheckStarsOnLevel = i_CheckStarsOnLevel;
    }

    private static Image image(string i_Name, GameObject i_Parent, Sprite i_Sprite)
    {
        Image t_Image = ui(i_Name, i_Parent).AddComponent<Image>();
        // A null sprite is accepted and leaves the Image blank.
        t_Image.sprite = i_Sprite;
        return t_Image;
    }

    private static BoxCollider2D trigger(GameObject i_Object, Vector2 i_Size)
    {
        BoxCollider2D t_Collider = i_Object.AddComponent<BoxCollider2D>();
        t_Collider.size = i_Size;
        t_Collider.isTrigger = true;
        return t_Collider;
    }

    private static GameObject make(string i_Name, Transform i_Parent, float i_X, float i_Y)
    {
        // With no parent, the object goes through root and is recorded inactive; with a parent, it
        // is active itself but does not wake until its root becomes active.
        GameObject t_Object = i_Parent != null ? new GameObject(i_Name) : root(i_Name);
        t_Object.transform.parent = i_Parent;
        // For a root, localPosition equals the world position, so make with a null parent and (0,
        // 0) sits at the world origin.
        t_Object.transform.localPosition = new Vector3(i_X, i_Y, 0);
        return t_Object;
    }

    private static GameObject ui(string i_Name, GameObject i_Parent)
    {
        GameObject t_Object = i_Parent != null ? new GameObject(i_Name) : root(i_Name);
        // UI objects get a RectTransform and no set position, and Show relies on that component to
        // leave out their coordinates.
        t_Object.AddComponent<RectTransform>();
        t_Object.transform.parent = i_Parent != null ? i_Parent.transform : null;
        return t_Object;
    }

    /// <summary>
    /// A root stays inactive until the whole scene is built, as a loaded scene wakes only once its
    /// fields are all set.
    /// </summary>
    private static GameObject root(string i_Name)
    {
        GameObject t_Object = new GameObject(i_Name);
        t_Object.SetActive(false);
        s_Roots.Add(t_Object);
        return t_Object;
    }

    private static Sprite sprite(string i_Name, int i_Width, int i_Height)
    {
        // Each call makes a new blank texture of the given pixel size with a centred pivot at 100
        // pixels per unit, so sprite("Line", 100, 10) is 1 by 0.1 units.
        Sprite t_Sprite = Sprite.Create(new Texture2D(i_Width, i_Height), new Rect(0, 0, i_Width, i_Height), new Vector2(0.5f, 0.5f), 100);
        t_Sprite.name = i_Name;
        return t_Sprite;
    }

    private static GameObject prefab(GameObject i_Root)
    {
        // Removing the object from s_Roots keeps Build's final loop from activating the prefab
        // root.
        s_Roots.Remove(i_Root);
        StandIn.MakePrefab(i_Root);
        return i_Root;
    }
}
