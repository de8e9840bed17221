// The host's part that Unity plays for the game: builds the Mainmenu and Gameplay scenes from the
// game's scripts, runs frames and reads typed commands (README lists them).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set by the Application.quitting handler in Main. The read loop checks it before each new
    /// line, so a quit stops input after the current command and its frame.
    /// </summary>
    static bool quit;

    public static void Main()
    {
        // Hooked up before Begin, so a quit raised while the first scene starts is not missed.
        Application.quitting += () => quit = true;
        Begin();
        string line;
        // The loop also ends when input runs out, because ReadLine then returns null.
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Trimmed so stray spaces at either end don't stop a command or button name from
            // matching. Spaces between words are not collapsed, so two in a row give an empty
            // word.
            Command(line.Trim());
        }
    }

    public static void Begin()
    {
        // Set before any scene is built, so scripts already see it in their first Awake.
        Application.identifier = "com.example.carparking";
        // Load looks scenes up by these names, so a SceneManager.LoadScene call with any other
        // name throws when its frame ends.
        Engine.scenes["Mainmenu"] = Mainmenu;
        Engine.scenes["Gameplay"] = Gameplay;
        // Load builds the menu and runs Awake, OnEnable and Start. The frame after it gives every
        // script its first Update before the first command is read.
        Engine.Load("Mainmenu");
        Engine.Frame(0.02f);
    }

    // Each command is followed by one frame of 0.02 s.
    public static void Command(string line)
    {
        // For example, "enter Spot1 Jeep0" gives three words. A command that lacks a word throws
        // IndexOutOfRangeException, which the catch below prints.
        string[] words = line.Split(' ');
        try
        {
            if (words[0] == "wait")
            {
                // Seconds become whole 0.02 s frames: "wait 1" gives 1 / 0.02 = 50 frames, and the
                // frame at the end of Command makes 51. Zero or a negative value runs none here.
                for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / 0.02f); i > 0; i--)
                {
                    Engine.Frame(0.02f);
                }
            }
            else if (words[0] == "enter" || words[0] == "exit" || words[0] == "hit")
            {
                // For enter and exit, the first name is the trigger that gets the messages and the
                // second is the object touching it. For hit, the first gets OnCollisionEnter with
                // the second as the other object. Both names are looked up before the kind of
                // command is checked.
                GameObject first = Find(words[1]), second = Find(words[2]);
                if (first == null || second == null)
                {
                    // Only the first missing name is reported.
                    Console.WriteLine("No active " + (first == null ? words[1] : words[2]));
                }
                else if (words[0] == "enter")
                {
                    // BeginContact ignores a second object that has no Collider, and nothing is
                    // printed in that case.
                    Engine.BeginContact(first, second);
                }
                else if (words[0] == "exit")
                {
                    // Exit reaches the trigger only if an enter with the same two names, in the
                    // same order, is still recorded.
                    Engine.EndContact(first, second);
                }
                else
                {
                    Engine.Collide(first, second);
                }
            }
            else if (words[0] == "key")
            {
                // The key name must match a KeyCode member exactly; an unknown name throws and the
                // catch prints it. The press is seen by Update calls in the frame run at the end
                // of this method, then cleared.
                Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
            }
            else if (line == "look")
            {
                // Walks the tree from each root object over a copy of the list; Look prints the
                // children itself.
                foreach (GameObject gameObject in Engine.objects.ToArray())
                {
                    if (gameObject.transform.parent == null)
                    {
                        Look(gameObject.transform, "");
                    }
                }
            }
            else if (line == "prefs")
            {
                foreach (var pref in PlayerPrefs.saved)
                {
                    Console.WriteLine(pref.Key + " = " + pref.Value);
                }
            }
            else
            {
                // Any other line is taken as a button's name, such as "Play". "look" and "prefs"
                // match only when they stand alone.
                Click(line);
            }
        }
        catch (Exception e)
        {
            // As Unity's console does, an error is printed and the game goes on.
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
        // Runs after an error too, so time still moves and a scene change asked for by the command
        // happens at the end of this frame.
        Engine.Frame(0.02f);
    }

    /// <summary>
    /// Matches by name among active objects only, in creation order. Of two active objects with one
    /// name, the older wins, while a button on a hidden panel never clashes with a shown one.
    /// </summary>
    public static GameObject Find(string name)
    {
        return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
    }

    static void Click(string name)
    {
        // Names repeat across panels ("Yes", "Home", "Restart"), so only active objects that carry
        // a Button count, and the earliest made wins.
        GameObject gameObject = Engine.objects.Find(o => o.name == name && o.activeInHierarchy && o.GetComponent<Button>() != null);
        if (gameObject == null)
        {
            Console.WriteLine("No button " + name + " on screen");
        }
        else if (!gameObject.GetComponent<Button>().interactable)
        {
            Console.WriteLine(name + " is locked");
        }
        else
        {
            // onClick is a plain delegate here and is run directly.
            gameObject.GetComponent<Button>().onClick();
        }
    }

    static void Look(Transform transform, string indent)
    {
        GameObject gameObject = transform.gameObject;
        // An inactive object is left out together with its whole subtree. activeSelf is enough
        // because the parents were already checked on the way down.
        if (!gameObject.activeSelf)
        {
            return;
        }
        string line = indent + gameObject.name;
        if (gameObject.GetComponent<Button>() != null)
        {
            line += gameObject.GetComponent<Button>().interactable ? " [button]" : " [button locked]";
        }
        if (gameObject.GetComponent<Text>() != null)
        {
            line += " \"" + gameObject.GetComponent<Text>().text + "\"";
        }
        if (gameObject.GetComponent<Image>() != null)
        {
            // Printed with two decimals in invariant culture, so 0.5 shows as "fill 0.50".
            line += " fill " + gameObject.GetComponent<Image>().fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
        }
        if (gameObject.GetComponent<Renderer>() != null)
        {
            line += " colour " + gameObject.GetComponent<Renderer>().material.color;
        }
        // A position or rotation is printed only when its text differs from "(0, 0, 0)", so
        // untouched objects stay on one short line.
        if (transform.position.ToString() != "(0, 0, 0)")
        {
            line += " position " + transform.position;
        }
        if (transform.rotation.eulerAngles.ToString() != "(0, 0, 0)")
        {
            line += " rotation " + transform.rotation.eulerAngles;
        }
        Console.WriteLine(line);
        foreach (Transform child in transform.children.ToArray())
        {
            // Each level of depth adds two spaces, for example "Canvas", then "  Menu", then "
            // Play".
            Look(child, indent + "  ");
        }
    }

    /// <summary>
    /// Tag and active state are set before the parent. SetActive calls Engine.Refresh, which does
    /// nothing while a scene is being built, so no script wakes in the middle of a build.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active = true, string tag = "Untagged")
    {
        GameObject gameObject = new GameObject(name);
        gameObject.tag = tag;
        gameObject.SetActive(active);
        if (parent != null)
        {
            gameObject.transform.parent = parent.transform;
        }
        return gameObject;
    }

    static Button Button(GameObject parent, string name, Action click)
    {
        // The button's object gets no Text, so look shows only its name and locked state.
        Button button = Make(name, parent).AddComponent<Button>();
        button.onClick = click;
        return button;
    }

    // A car with its painted body; returns the body's original colour.
    static Material Car(GameObject car)
    {
        // The body is a child tagged CarBody and is painted (1, 0.8, 0).
        Material paint = Make("Body", car, true, "CarBody").AddComponent<Renderer>().material;
        paint.color = new Color(1, 0.8f, 0);
        // Returns a separate Material that carries the starting colour, kept apart from the body's
        // own material.
        return new Material { color = paint.color };
    }

    static void Mainmenu()
    {
        // Objects are made in this order and the engine wakes behaviours in object order, so
        // SessionManager and TotalCoins get Awake before the Canvas scripts do.
        GameObject session = Make("SessionManager", null);
        session.AddComponent<SessionManager>();
        Make("Coins", null).AddComponent<TotalCoins>();
        GameObject[] cars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Only Car0 starts active; the other two start hidden.
            cars[i] = Make("Car" + i, null, i == 0);
            cars[i].AddComponent<Animator>();
            Car(cars[i]);
        }

        GameObject canvas = Make("Canvas", null);
        MainMenu menu = canvas.AddComponent<MainMenu>();
        canvas.AddComponent<AudioSource>();
        UIManager ui = canvas.AddComponent<UIManager>();
        menu.ButtonSound = new AudioClip { name = "ButtonSound" };

        menu.menuPanel = Make("Menu", canvas);
        Button(menu.menuPanel, "Play", menu.playGame);
        Button(menu.menuPanel, "Skip", menu.Skip);
        Button(menu.menuPanel, "Quit", menu.OnQuit);
        Button(menu.menuPanel, "Rate", menu.Rate);
        Button(menu.menuPanel, "More", menu.More);
        Button(menu.menuPanel, "Facebook", menu.faceBook);
        Button(menu.menuPanel, "Youtube", menu.youtube);
        for (int i = 1; i <= 10; i++)
        {
            string game = "Game" + i;
            // game is declared inside the loop, so each lambda keeps its own name; Game3, for
            // example, calls MainMenu.Game3 by reflection. A missing method makes GetMethod return
            // null and Invoke throw, and an exception inside the method arrives wrapped in
            // TargetInvocationException.
            Button(menu.menuPanel, game, () => typeof(MainMenu).GetMethod(game).Invoke(menu, null));
        }
        Button(menu.menuPanel, "Like", ui.LikeUS);
        Button(menu.menuPanel, "Ad", ui.ShowFullScrennAd);
        Button(menu.menuPanel, "Banner", ui.ShowBAnner);
        Button(menu.menuPanel, "NoBanner", ui.HideBanner);
        // SessionManager.Instance is read on click rather than here, because no Awake has run for
        // this scene's objects while it is being built.
        Button(menu.menuPanel, "Video", () => SessionManager.Instance.ShowRewardedVideo());

        menu.QUitPanel = Make("QuitPrompt", canvas, false);
        Button(menu.QUitPanel, "Yes", menu.yes);
        Button(menu.QUitPanel, "No", menu.no);

        // The panel is kept both in menu.GaragePanel and in the local garage.
        GameObject garage = menu.GaragePanel = Make("Garage", canvas, false);
        BikeSelection bikes = garage.AddComponent<BikeSelection>();
        bikes.bikeMeshObjs = cars;
        // These three car fields point at the same objects as bikeMeshObjs.
        bikes.CAR34 = cars[0];
        bikes.Car31 = cars[1];
        bikes.car40 = cars[2];
        Button(garage, "Previous", bikes.showPreviousBIKE);
        Button(garage, "Next", bikes.showNextBIKE);
        // Car 0 is free, so the buying parts start hidden.
        bikes.buyButton = Button(garage, "Buy", bikes.purchaseBIKEs).gameObject;
        bikes.buyButton.SetActive(false);
        bikes.lockImage = Make("Lock", garage, false);
        bikes.priceText = Make("Price", garage, false);
        bikes.bikePriceText = bikes.priceText.AddComponent<Text>();
        bikes.playButton = Button(garage, "Drive", bikes.NextPanelClick);
        string[] colours = { "Red", "Black", "Green", "Blue", "White" };
        for (int i = 0; i < colours.Length; i++)
        {
            // colour is copied on each pass, so Red passes 1 and White passes 5, rather than every
            // button passing the loop's last value.
            int colour = i + 1;
            Button(garage, colours[i], () => bikes.Colors(colour));
        }
        bikes.buyPopUp = Make("BuyPopUp", garage, false);
        buyPopUP buy = bikes.buyPopUp.AddComponent<buyPopUP>();
        buy.lockImage = bikes.lockImage;
        buy.BuyButton = bikes.buyButton;
        buy.PriceText = bikes.priceText;
        buy.Drive = bikes.playButton;
        Button(bikes.buyPopUp, "Yes", buy.onYesClick);
        Button(bikes.buyPopUp, "No", buy.onNoClick);
        bikes.lowCash = Make("LowCash", garage, false);
        Button(bikes.lowCash, "Ok", () => bikes.setFalse(bikes.lowCash));

        // One Levels panel serves as menu.levelPanel, as the garage's NextPanel and as the host
        // for levelSelection.
        GameObject levels = menu.levelPanel = bikes.NextPanel = Make("Levels", canvas, false);
        levelSelection selection = levels.AddComponent<levelSelection>();
        selection.locks = new GameObject[15];
        selection.btn = new Button[15];
        for (int i = 0; i < 15; i++)
        {
            // Button names count from 1 but the index counts from 0: Level1 calls selectLevel(0)
            // and Level15 calls selectLevel(14).
            int level = i;
            selection.btn[i] = Button(levels, "Level" + (i + 1), () => selection.selectLevel(level));
            // Every level button starts locked; look shows it as "[button locked]" until a script
            // sets interactable.
            selection.btn[i].interactable = false;
            // Each lock is a child of its button, so it is shown and hidden with it.
            selection.locks[i] = Make("Lock", selection.btn[i].gameObject);
        }
        Button(levels, "Back", bikes.ModeBack);
        Button(levels, "GarageBack", menu.GarageBackClick);
        selection.loadingPanel = Make("Loading", levels, false);
    }

    static void Gameplay()
    {
        // Tagged "camera", so scripts can reach it through FindWithTag.
        Make("Camera", null, true, "camera").AddComponent<RCC_Camera>();
        GameObject canvas = Make("Canvas", null);
        playUI play = canvas.AddComponent<playUI>();
        UIManager ui = canvas.AddComponent<UIManager>();
        GameObject controls = Make("Controller Buttons", canvas);
        Button(controls, "Pause", play.onPauseClick);
        // The control-mode buttons are stored as objects for playUI, not as Buttons.
        play.buttons = Button(controls, "Buttons", play.Buttons).gameObject;
        play.steering = Button(controls, "Steering", play.Steering).gameObject;
        play.tilt = Button(controls, "Tilt", play.Tilt).gameObject;
        play.levelPausePannel = Make("PausePanel", canvas, false);
        Button(play.levelPausePannel, "Resume", play.onResumeClick);
        Button(play.levelPausePannel, "Restart", play.onRestartClick);
        Button(play.levelPausePannel, "Home", play.onHomeClick);
        play.loadingPanel = Make("Loading", canvas, false);
        GameObject complete = Make("Complete", canvas, false);
        Text reward = Make("Reward", complete).AddComponent<Text>();
        Button(complete, "Next", play.onNextLevel);
        Button(complete, "Home", play.onHomeClick);
        GameObject fail = Make("Fail", canvas, false);
        Button(fail, "Restart", play.onRestartClick);
        Button(fail, "Home", play.onHomeClick);
        // This button goes back to the menu through UIManager instead of playUI.
        Button(fail, "Menu", () => ui.LoadScene("Mainmenu"));
        GameObject meter = Make("Meter", canvas, false);
        // The Complete panel, the Reward text, the Meter and the Fill are shared by all three
        // jeeps and by every level's Spot.
        Image fill = Make("Fill", meter).AddComponent<Image>();

        play.Jeep = new GameObject[3];
        play.OrignalColors = new Material[3];
        for (int i = 0; i < 3; i++)
        {
            // All three jeeps start inactive and are tagged Player.
            GameObject jeep = play.Jeep[i] = Make("Jeep" + i, null, false, "Player");
            // Held still until a lift sets it free.
            jeep.AddComponent<Rigidbody>().isKinematic = true;
            jeep.AddComponent<Collider>();
            gamePlay game = jeep.AddComponent<gamePlay>();
            game.LevelCompletPannel = complete;
            game.ImageOn = meter;
            game.Imagefill = fill;
            game.rewardAmount = reward;
            jeep.AddComponent<LevelFail>().FailPanel = fail;
            // The original colour of jeep i is stored at OrignalColors[i].
            play.OrignalColors[i] = Car(jeep);
            // The wheels are children with their own colliders and tags, so they can be named as
            // the touching object in enter.
            Make("Wheel1", jeep, true, "Wheel1").AddComponent<Collider>();
            Make("Wheel2", jeep, true, "Wheel2").AddComponent<Collider>();
        }

        play.levels = new GameObject[15];
        for (int i = 0; i < 15; i++)
        {
            // Levels are root objects that start inactive.
            GameObject level = play.levels[i] = Make("Level" + (i + 1), null, false);
            GameObject start = Make("Start", level);
            // Each start sits 10 units further along z: Level1 at (0, 0, 10) and Level3 at (0, 0,
            // 30), all turned 90° about y.
            start.transform.position = new Vector3(0, 0, 10 * (i + 1));
            start.transform.rotation = Quaternion.Euler(0, 90, 0);
            start.AddComponent<StartPosition>();
            LevelSuccess spot = Make("Spot", level).AddComponent<LevelSuccess>();
            spot.SuccessPanel = complete;
            spot.Image = meter;
            spot.Imagefill = fill;
            spot.rewardAmount = reward;
            // Finish and Opponent carry no scripts, only their tags.
            Make("Finish", level, true, "Complete");
            Make("Opponent", level, true, "Opponent");
        }

        // Level 1 holds the rest of the level parts: Spot1 -> Spot2 -> Gate1 -> Gate2 -> Spot,
        // each shown with its arrow, and the ground arrows that Spot2 and Gate2 switch.
        GameObject one = play.levels[0];
        GameObject[] arrows = new GameObject[5];
        for (int i = 0; i < arrows.Length; i++)
        {
            // Only Arrow1 starts shown.
            arrows[i] = Make("Arrow" + (i + 1), one, i == 0);
        }
        GameObject[] ground = new GameObject[4];
        for (int i = 0; i < ground.Length; i++)
        {
            // Ground1 and Ground2 start shown; Ground3 and Ground4 start hidden.
            ground[i] = Make("Ground" + (i + 1), one, i < 2);
        }
        // Only Spot1 starts active; the later spot and both gates start hidden.
        GameObject spot1 = Make("Spot1", one), spot2 = Make("Spot2", one, false);
        GameObject gate1 = Make("Gate1", one, false), gate2 = Make("Gate2", one, false);
        CarTyreTagFOund tyres = spot1.AddComponent<CarTyreTagFOund>();
        tyres.Image = meter;
        tyres.Imagefill = fill;
        tyres.ParkingPlane = spot1;
        tyres.Prkingplane1 = spot2;
        tyres.Arrow = arrows[0];
        tyres.Arrow1 = arrows[1];
        planeArrow plane = spot2.AddComponent<planeArrow>();
        plane.Image = meter;
        plane.Imagefill = fill;
        plane.ParkingPlane = spot2;
        plane.Prkingplane1 = gate1;
        plane.Arrow = arrows[1];
        plane.Arrow1 = arrows[2];
        plane.Arrowearth = ground;
        PlaneActive first = gate1.AddComponent<PlaneActive>();
        first.ParkingPlane = gate1;
        first.Prkingplane1 = gate2;
        first.Arrow = arrows[2];
        first.Arrow1 = arrows[3];
        PlaneActiveAndArow second = gate2.AddComponent<PlaneActiveAndArow>();
        second.ParkingPlane = gate2;
        // Finds the Spot made in the level loop above. This line must stay after that loop, or
        // Find returns null and .gameObject throws.
        second.Prkingplane1 = one.transform.Find("Spot").gameObject;
        second.Arrow = arrows[3];
        second.Arrow1 = arrows[4];
        second.Arrowearth = ground;

        GameObject liftUp = Make("LiftUp", one);
        liftUp.AddComponent<Detection>();
        // The lift's animation script starts disabled. In this engine, enabling it later is what
        // first wakes and starts it.
        liftUp.AddComponent<AnimationScriptPlane>().enabled = false;
        GameObject liftDown = Make("LiftDown", one);
        liftDown.AddComponent<LifTscriptDetection>();
        LiftDown down = liftDown.AddComponent<LiftDown>();
        down.enabled = false;
        down.CONTAINER = Make("Container1", one);
        down.container1 = Make("Container2", one);
        GameObject turntable = Make("Turntable", one);
        turntable.AddComponent<Detetct>();
        turntable.AddComponent<PanelRotation>().enabled = false;
        Make("Barrier", one).AddComponent<AnimatioScript>();
    }
}
