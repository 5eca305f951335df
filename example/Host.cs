/*
 * Builds the menus and both boards as objects in code, fills each script's public fields and gives
 * every clickable control a name, so that a text console can drive the game. The constructor must
 * run first: it resets Engine and then creates every behaviour, so the loop sees only this scene's
 * behaviours. Input looks a name up in a table that can hold several controls per name, and clicks
 * the first one that is active in the hierarchy. Run then steps Engine until it is idle, and
 * Screen reads the boards' fields back into text. Both boards are filled by the same BuildBoard
 * through dynamic member access, so their controllers only need matching member names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the scripts: builds the scene's objects in code, fills every public
/// field as the scene would, runs frames, and clicks a button by its name while it is showing.
/// </summary>
public class Host
{
    /// <summary>
    /// Maps each name to every control registered under it, in registration order. Names repeat
    /// across panels (back, ok, start and the four colours), so the first entry whose object is
    /// showing decides which action a name runs.
    /// </summary>
    readonly Dictionary<string, List<(GameObject button, Action click)>> buttons = new Dictionary<string, List<(GameObject, Action)>>();
    /// <summary>
    /// Set by the menu's exit button; the console loop stops reading once it is true.
    /// </summary>
    public bool quit;
    public GameObject menu, board, multiBoard, playersPanel, colorsPanel, multiColorsPanel, canvas, eventSystem, ads;
    public AudioSource click, property, cash, winning, jump, music;
    public SettingScript ss;
    public Url url;
    public Rate rate;
    public SceneForComputer sfc;
    public SceneForMultiPlayer sfm;
    public PlayersName names;
    public PanelForPlayers pfp;
    public PanelManagerForColors pmfc;
    public PanelForColorsForMultiplayer cfm;
    public playerCtrl1 pc1;
    public playerCtrl pc;
    public Resume re;
    public ResumeForMultiplayer rr;

    public Host()
    {
        // Must come before any AddComponent, because behaviours join Engine's list as they are
        // added; Reset clears that list and any waiting coroutines.
        Engine.Reset();
        GameObject scripts = Make("scripts", null);
        GameObject sounds = Make("sounds", null);
        click = Add<AudioSource>("click", sounds);
        property = Add<AudioSource>("property", sounds);
        cash = Add<AudioSource>("cash", sounds);
        winning = Add<AudioSource>("winning", sounds);
        jump = Add<AudioSource>("jump", sounds);
        music = Add<AudioSource>("music", sounds);
        menu = Make("menu", null);
        // The canvas, event system, ads and both boards start hidden. Engine.Step skips behaviours
        // that are not active in the hierarchy, so nothing on a board runs until it is shown.
        canvas = Make("canvas", null, false);
        eventSystem = Make("eventSystem", null, false);
        ads = Make("ads", null, false);
        ads.AddComponent<adsManager>();
        board = Make("board", null, false);
        multiBoard = Make("multiBoard", null, false);

        // Settings, rules and music
        ss = scripts.AddComponent<SettingScript>();
        ss.ads = click;
        ss.actSett = Make("settingsPanel", menu, false);
        // These lambdas read sfc and sfm when clicked, not now, so it is enough that both are set
        // further down before any input arrives.
        ss.com = Button("com", menu, () => sfc.changeSceneToPlayWithComputer("computer")).gameObject;
        ss.mul = Button("mul", menu, () => sfm.changeSceneToPlayWithMultiplayer("multiplayer")).gameObject;
        ss.exi = Button("exi", menu, () => quit = true).gameObject;
        ss.rules = Make("rulesPanel", menu, false);
        // Only the on panel shows at first, so musicOff is the only one of the musicOff and
        // musicOn pair that Input can click at the start.
        ss.panelOn = Make("musicIsOn", ss.actSett);
        ss.panelOff = Make("musicIsOff", ss.actSett, false);
        ss.ad1 = click;
        ss.ad2 = property;
        ss.ad3 = cash;
        ss.ad4 = winning;
        ss.ad5 = jump;
        ss.ad6 = music;
        Button("settings", menu, ss.activeSetting);
        Button("closeSettings", ss.actSett, ss.deactivatedSetting);
        Button("musicOff", ss.panelOn, ss.musicOff);
        Button("musicOn", ss.panelOff, ss.musicOn);
        Button("rules", ss.actSett, ss.rulesActivated);
        Button("closeRules", ss.rules, ss.rulesDeActivated);

        // About, credits and rating
        url = scripts.AddComponent<Url>();
        url.com = ss.com;
        url.multi = ss.mul;
        url.exit = ss.exi;
        url.ss = ss;
        url.ads = click;
        url.about = Make("aboutPanel", menu, false);
        Button("about", menu, url.activeAbout);
        Button("closeAbout", url.about, url.deactivatedAbout);
        Button("successfulSound", url.about, url.OpenSuccessfulSound);
        Button("diceSound", url.about, url.diceRollingSound);
        Button("cashSound", url.about, url.openCashRegisterSound);
        Button("bubbleSound", url.about, url.openBubbleSound);
        Button("cheerSound", url.about, url.crowdCheerSound);
        Button("jumpSound", url.about, url.openPlayerJumpSound);
        Button("freeSounds", url.about, url.openFreeSoundsWebsite);
        Button("cc0", url.about, url.openCreativeCommonsLicense);
        Button("ccBy", url.about, url.openAttributionLicense);
        rate = scripts.AddComponent<Rate>();
        Button("rate", menu, rate.RateApp);

        // Players panel: names and count
        playersPanel = Make("playersPanel", menu, false);
        colorsPanel = Make("colorsPanel", menu, false);
        multiColorsPanel = Make("multiColorsPanel", menu, false);
        sfc = scripts.AddComponent<SceneForComputer>();
        sfc.ad = click;
        sfc.pn = playersPanel;
        sfc.ss = ss;
        sfm = scripts.AddComponent<SceneForMultiPlayer>();
        sfm.ad = click;
        sfm.pn = playersPanel;
        sfm.sfc = sfc;
        sfm.ss = ss;
        names = playersPanel.AddComponent<PlayersName>();
        // The name fields live under the hidden players panel, so Input refuses to type into them
        // until that panel shows. Seats and both boards read these same four fields.
        names.if1 = Add<InputField>("name1", playersPanel);
        names.if2 = Add<InputField>("name2", playersPanel);
        names.if3 = Add<InputField>("name3", playersPanel);
        names.if4 = Add<InputField>("name4", playersPanel);
        pfp = scripts.AddComponent<PanelForPlayers>();
        // Two players is the starting choice: its marker is the only one that is active, and
        // totalP and players agree with it.
        pfp.Twop = Make("twoChosen", playersPanel);
        pfp.Threep = Make("threeChosen", playersPanel, false);
        pfp.Fourp = Make("fourChosen", playersPanel, false);
        pfp.totalP = 2;
        pfp.players = 2;
        pfp.colorsPanel = colorsPanel;
        pfp.playersPanel = playersPanel;
        pfp.multiplayerPanelForColor = multiColorsPanel;
        pfp.sfc = sfc;
        pfp.ads = click;
        pfp.ss = ss;
        Button("two", playersPanel, pfp.TwoPlayers);
        Button("three", playersPanel, pfp.ThreePlayers);
        Button("four", playersPanel, pfp.FourPlayers);
        Button("ok", playersPanel, pfp.clickOk);
        // back is registered again on the colours panel; which action runs depends on which panel
        // is showing.
        Button("back", playersPanel, pfp.clickBack);

        // Colour against the computer
        pmfc = scripts.AddComponent<PanelManagerForColors>();
        // Blue starts chosen against the computer, while none of the shared-device colours do.
        pmfc.blueColor = Make("blueChosen", colorsPanel);
        pmfc.redColor = Make("redChosen", colorsPanel, false);
        pmfc.greenColor = Make("greenChosen", colorsPanel, false);
        pmfc.YellowColor = Make("yellowChosen", colorsPanel, false);
        pmfc.playersPanel = playersPanel;
        pmfc.colorsPanel = colorsPanel;
        pmfc.BussinessBoard = board;
        pmfc.Can = canvas;
        pmfc.go = menu;
        pmfc.ev = eventSystem;
        pmfc.panelForPlayersssss = colorsPanel;
        pmfc.ads = click;
        pmfc.ss = ss;
        Button("blue", colorsPanel, pmfc.selectBlueColor);
        Button("red", colorsPanel, pmfc.selectRedColor);
        Button("green", colorsPanel, pmfc.selectGreenColor);
        Button("yellow", colorsPanel, pmfc.setYellowColor);
        Button("start", colorsPanel, () => pmfc.changeSceneToPlayWithComputer("computer"));
        Button("back", colorsPanel, pmfc.clickBack);

        // Colours of the shared-device game
        cfm = scripts.AddComponent<PanelForColorsForMultiplayer>();
        // All four markers start hidden, which matches the tog fields starting as true (not
        // chosen).
        cfm.blueColor = Make("blueChosen", multiColorsPanel, false);
        cfm.redColor = Make("redChosen", multiColorsPanel, false);
        cfm.greenColor = Make("greenChosen", multiColorsPanel, false);
        cfm.yellowColor = Make("yellowChosen", multiColorsPanel, false);
        cfm.colorsPanel = multiColorsPanel;
        cfm.gameMenu = menu;
        cfm.mul = multiBoard;
        cfm.pfp = pfp;
        Button("blue", multiColorsPanel, cfm.selectBlueColor);
        Button("red", multiColorsPanel, cfm.selectRedColor);
        Button("green", multiColorsPanel, cfm.selectGreenColor);
        Button("yellow", multiColorsPanel, cfm.selectYellowColor);
        // The start button starts hidden. Choosing colours shows it once their count equals
        // pfp.players; for example, three colours chosen with three players taken.
        cfm.bt = Button("start", multiColorsPanel, cfm.startGame, false).gameObject;

        // The board against the computer
        pc1 = board.AddComponent<playerCtrl1>();
        pmfc.pc1 = pc1;
        // BuildBoard must run before the lines below, which read pc1.sellButton, an array that it
        // fills.
        BuildBoard<PanelManager, diceCtrl>(pc1, board);
        pc1.bb1 = board.AddComponent<backButtonForComputerAndMultiplayer1>();
        pc1.playerJumping = jump;
        pc1.cBuyButton = Add<Button>("computerBuys", board, false);
        pc1.cUpgradeButton = Add<Button>("computerUpgrades", board, false);
        pc1.cCancelButton = Add<Button>("computerCancels", board, false);
        pc1.cOkButton = Add<Button>("computerOks", board, false);
        pc1.sellButtonOfComputer = new Button[4];
        for (int i = 0; i < 4; i++)
            pc1.sellButtonOfComputer[i] = Add<Button>("computerSells" + (i + 1), pc1.sellButton[i].gameObject, false);
        re = board.AddComponent<Resume>();
        pc1.re = re;
        re.com = board;
        re.can = canvas;
        re.eve = eventSystem;
        WirePause(re, pc1, board);

        // The shared-device board
        pc = multiBoard.AddComponent<playerCtrl>();
        cfm.pc1 = pc;
        BuildBoard<PanelManagerForMultiPlayer, diceCtrlForMultiPlayer>(pc, multiBoard);
        pc.bb = multiBoard.AddComponent<backButtonForComputerAndMultiplayer>();
        pc.playerJump = jump;
        pc.cfm = cfm;
        rr = multiBoard.AddComponent<ResumeForMultiplayer>();
        pc.rr = rr;
        rr.mul = multiBoard;
        WirePause(rr, pc, multiBoard);
    }

    /// <summary>
    /// The pause panel of a board, with its resume and quit buttons.
    /// </summary>
    void WirePause(dynamic resume, MonoBehaviour pc, GameObject root)
    {
        resume.pan = Make("pausePanel", root, false);
        resume.gameMenu = menu;
        resume.ss = ss;
        // The cast to dynamic makes the binder convert by the controller's run-time type. A
        // MonoBehaviour-typed argument would only fit a field of that static type.
        resume.pc1 = (dynamic)pc;
        resume.ads = click;
        Button("pause", root, () => resume.activeResume());
        // resume.pan is dynamic, which makes this call dynamically bound, and C# does not accept a
        // bare lambda as an argument to such a call; hence the explicit Action. The line above
        // binds statically, since root is a GameObject.
        Button("resume", resume.pan, new Action(() => resume.deactivatedResume()));
        Button("quit", resume.pan, new Action(() => resume.quit()));
    }

    /// <summary>
    /// The fields that both controllers share, filled alike: 32 tiles on a square loop with four
    /// slots each, the tiles' data from board.csv, four seats with their sell panels, the dice,
    /// the message box and the buttons of a turn.
    /// </summary>
    void BuildBoard<TPanel, TDice>(dynamic pc, GameObject root) where TPanel : MonoBehaviour, new() where TDice : diceCtrl, new()
    {
        // Reads board.csv beside the executable, drops the header row and splits each line on
        // commas, with no quoting. Column c of every row must parse as an int, or int.Parse
        // throws. The columns are: 0 the name, 1 to 3 the home, building and hotel prices, and 4
        // to 6 their rents.
        string[][] rows = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "board.csv")).Skip(1).Select(l => l.Split(',')).ToArray();
        int[] column(int c) => rows.Select(r => int.Parse(r[c])).ToArray();
        pc.propertyName = rows.Select(r => r[0]).ToArray();
        pc.valueOfHome = column(1);
        pc.valueOfBuilding = column(2);
        pc.valueOfHotel = column(3);
        pc.homeRent = column(4);
        pc.buildingRent = column(5);
        pc.hotelRent = column(6);
        // Per-tile arrays are sized 32 and per-seat arrays 4, whatever the row count of the file;
        // arr holds the two dice.
        pc.totalRent = new int[32];
        pc.propertyCount = new int[4];
        pc.buyHome = new bool[32];
        pc.upgradeBuilding = new bool[32];
        pc.upgradeHotel = new bool[32];
        pc.arr = new int[2];
        pc.index = new int[4];
        pc.check = new int[4];
        pc.balance = new int[4];
        pc.countOfProperties = new int[4];
        pc.playersChance = new int[4];

        var tiles = new GameObject[32];
        var slots = new GameObject[128];
        for (int i = 0; i < 32; i++)
        {
            // Eight tiles per side of a square: side 0 runs along y 0, side 1 along x 8, side 2
            // back along y 8, and side 3 down x 0. Traced: tile 8 is side 1 with k 0, so (8,0);
            // tile 19 is side 2 with k 3, so (5,8); tile 31 is side 3 with k 7, so (0,1), next to
            // tile 0 at (0,0).
            int side = i / 8, k = i % 8;
            float x = side == 0 ? k : side == 1 ? 8 : side == 2 ? 8 - k : 0;
            float y = side == 0 ? 0 : side == 1 ? k : side == 2 ? 8 : 8 - k;
            tiles[i] = Make("tile" + i, root);
            tiles[i].transform.position = new Vector3(x, y, 0);
            for (int s = 0; s < 4; s++)
            {
                // Slot s of tile i is at index i*4+s. Slots 0 and 2 sit 0.2 to the left, 1 and 3
                // to the right; slots 0 and 1 sit 0.2 below, 2 and 3 above. For example, tile 1
                // slot 3 is slots[7] at (1.2, 0.2).
                slots[i * 4 + s] = Make("slot" + s, tiles[i]);
                slots[i * 4 + s].transform.position = new Vector3(x + (s % 2 == 0 ? -0.2f : 0.2f), y + (s < 2 ? -0.2f : 0.2f), 0);
            }
        }
        pc.tic = tiles;
        pc.positionOfGameObject = slots;
        pc.home = Renderers("home", 32, root);
        pc.building = Renderers("building", 32, root);
        pc.hotel = Renderers("hotel", 32, root);
        pc.panelSprite = Renderers("tilePanel", 32, root);
        pc.home4color = Sprites(4);
        pc.building4color = Sprites(4);
        pc.hotel4color = Sprites(4);

        var players = new GameObject[4];
        var starts = new GameObject[4];
        var size = new GameObject[4];
        var scal = new GameObject[4];
        var textPlayers = new GameObject[4];
        var turn = new GameObject[4];
        var t = new Text[4];
        var panelText = new Text[4];
        var textScript = new TextScript[4];
        var st = new SellText[4];
        var pm = new TPanel[4];
        var sellButton = new Button[4];
        for (int i = 0; i < 4; i++)
        {
            // A copy per pass: otherwise the lambdas below would all see the shared loop variable
            // i, which ends at 4.
            int seat = i;
            starts[i] = Make("start" + (i + 1), root);
            // Seat i starts on slot i, and slots 0 to 3 all belong to tile 0, so the four pieces
            // begin side by side on the first tile.
            starts[i].transform.position = slots[i].transform.position;
            players[i] = Make("piece" + (i + 1), root);
            players[i].AddComponent<SpriteRenderer>().sortingOrder = 5;
            players[i].transform.position = starts[i].transform.position;
            size[i] = Make("size" + (i + 1), root);
            scal[i] = Make("jumpSize" + (i + 1), root);
            scal[i].transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            textPlayers[i] = Make("seat" + (i + 1), root);
            t[i] = Add<Text>("name", textPlayers[i]);
            textScript[i] = Add<TextScript>("balance", textPlayers[i]);
            textScript[i].texts = textScript[i].gameObject.AddComponent<Text>();
            turn[i] = Make("turn" + (i + 1), root, false);

            // TPanel needs new() because Add hands it to AddComponent; panel is dynamic, so both
            // panel types are wired by member name.
            pm[i] = Add<TPanel>("sellPanel" + (i + 1), root);
            dynamic panel = pm[i];
            panel.pc1 = pc;
            // The close button lives inside the hidden panel, so close1 to close4 show only while
            // their panel is open.
            panel.pan = Make("sellPanel", pm[i].gameObject, false);
            panel.cButton = Button("close" + (i + 1), panel.pan, new Action(() => panel.panelDisable())).gameObject;
            sellButton[i] = Add<Button>("sell" + (i + 1), root);
            Register("sell" + (i + 1), sellButton[i].gameObject, () => panel.panelEnable());
            panelText[i] = Add<Text>("name", panel.pan);
            st[i] = Add<SellText>("slots", panel.pan);
            // Each seat has 24 rows, and each row starts with the name EMPTY, which Seats takes to
            // mean the row holds nothing.
            st[i].sellPropertyName = new Text[24];
            st[i].sellPropertyMoney = new Text[24];
            st[i].sellPropertyButton = new Button[24];
            for (int k = 0; k < 24; k++)
            {
                int slot = k;
                GameObject row = Make("slot" + (k + 1), st[i].gameObject);
                st[i].sellPropertyName[k] = row.AddComponent<Text>();
                st[i].sellPropertyName[k].text = "EMPTY";
                st[i].sellPropertyMoney[k] = Add<Text>("money", row);
                st[i].sellPropertyButton[k] = Add<Button>("sell", row, false);
                // slot is copied for the same reason as seat. Row k of seat i is named
                // sell{i+1}.{k+1} and passes k to that seat's own method; for example, sell2.5
                // runs sellPlayerProperty1(4). Each row's button starts hidden.
                Register($"sell{i + 1}.{k + 1}", st[i].sellPropertyButton[k].gameObject, () =>
                {
                    if (seat == 0) pc.sellPlayerProperty0(slot);
                    else if (seat == 1) pc.sellPlayerProperty1(slot);
                    else if (seat == 2) pc.sellPlayerProperty2(slot);
                    else pc.sellPlayerProperty3(slot);
                });
            }
        }
        pc.players = players;
        pc.startPlayerPosition = starts;
        pc.size = size;
        pc.scal = scal;
        pc.textPlayers = textPlayers;
        pc.chanceColorPanel = turn;
        pc.t = t;
        pc.panelText = panelText;
        pc.textScript = textScript;
        pc.st = st;
        pc.pm = pm;
        pc.sellButton = sellButton;
        // Both boards get the same four fields from the shared players panel.
        pc.infd = new[] { names.if1, names.if2, names.if3, names.if4 };

        // Sprite puts a SpriteRenderer beside each part, which the dice and layer methods fetch
        // with GetComponent. The six faces are indexed by a throw minus one, so a throw of 6 shows
        // faces[5].
        TDice dice = Sprite<TDice>("dice", root);
        dice.anim1 = Make("dieAnimation1", root);
        dice.anim2 = Make("dieAnimation2", root);
        dice.cdf = Sprite<changeDiceFace>("dieFace1", root);
        dice.cdf1 = Sprite<changeDiceFace>("dieFace2", root);
        dice.faces = Sprites(6);
        pc.dice = dice;
        pc.cdf = dice.cdf;
        pc.cdf1 = dice.cdf1;
        pc.dice1 = Sprite<diceCtrl1>("die", root);
        pc.db = Sprite<DiceBoard>("diceBoard", root);
        PropertyHomeManager phm = Sprite<PropertyHomeManager>("homeOffer", root);
        // Each offer holds one sprite per tile, 32 in all.
        phm.home = Sprites(32);
        pc.phm = phm;
        PropertyBuildingManager pbm = Sprite<PropertyBuildingManager>("buildingOffer", root);
        pbm.building = Sprites(32);
        pc.pbm = pbm;
        PropertyHotelManager phom = Sprite<PropertyHotelManager>("hotelOffer", root);
        phom.hotel = Sprites(32);
        pc.phom = phom;

        // The message box starts hidden. Its ok shares the name with the players panel's ok, which
        // was registered earlier, so that one is clicked whenever both show.
        TextBoxScript tbs = root.AddComponent<TextBoxScript>();
        tbs.textBox = Make("messageBox", root, false);
        tbs.PaymentImage = Make("payment", tbs.textBox, false);
        tbs.headingText = Add<Text>("heading", tbs.textBox);
        tbs.contentText = Add<Text>("content", tbs.textBox);
        Button("ok", tbs.textBox, () => pc.okButton());
        pc.tbs = tbs;
        ChanceTextScript cts = root.AddComponent<ChanceTextScript>();
        cts.playerNameText = Add<Text>("chanceName", tbs.textBox);
        pc.cts = cts;
        pc.trophy = Make("trophy", root, false);
        pc.trophyBurstBackground = Make("trophyBurst", root, false);
        // Of a turn's buttons, only roll starts out showing.
        pc.rollButton = Button("roll", root, () => pc.diceRolling());
        pc.buyButton = Button("buy", root, () => pc.buyProperty(), false);
        pc.upgradeButton = Button("upgrade", root, () => pc.upgradeProperty(), false);
        pc.canButton = Button("cancel", root, () => pc.cancelButton(), false);
        pc.adsBUProperty = property;
        pc.RSCASH = cash;
        pc.WINNING = winning;
        pc.pfp = pfp;
        pc.pmfc = pmfc;
        pc.ss = ss;
        // ads got its adsManager in the constructor, before this runs.
        pc.AdsManager = ads.GetComponent<adsManager>();
    }

    /// <summary>
    /// Every object is given its state through SetActive. A false state also drops waiting
    /// coroutines of inactive owners, and there are none yet while the scene is being built.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Creates a child object of that name holding one new component of type T; the new()
    /// constraint is the one AddComponent imposes.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component, new() => Make(name, parent, active).AddComponent<T>();

    static T Sprite<T>(string name, GameObject parent) where T : Component, new()
    {
        // The SpriteRenderer is added beside the component, which lets
        // GetComponent<SpriteRenderer> on that object find it.
        T c = Add<T>(name, parent);
        c.gameObject.AddComponent<SpriteRenderer>();
        return c;
    }

    /// <summary>
    /// Returns n separate blank sprites.
    /// </summary>
    static Sprite[] Sprites(int n) => Enumerable.Range(0, n).Select(_ => new Sprite()).ToArray();

    /// <summary>
    /// Returns n renderers named name plus index, such as home0 to home31, each on its own child of
    /// parent.
    /// </summary>
    static SpriteRenderer[] Renderers(string name, int n, GameObject parent) =>
        Enumerable.Range(0, n).Select(i => Add<SpriteRenderer>(name + i, parent)).ToArray();

    /// <summary>
    /// Creates the control and registers its action under the same name. With active false the
    /// control is created hidden, so Input will not click it until it is shown.
    /// </summary>
    Button Button(string name, GameObject parent, Action click, bool active = true)
    {
        Button b = Add<Button>(name, parent, active);
        Register(name, b.gameObject, click);
        return b;
    }

    void Register(string name, GameObject button, Action click)
    {
        // Appends rather than replaces, so a reused name keeps every earlier control.
        if (!buttons.TryGetValue(name, out var list))
            buttons[name] = list = new List<(GameObject, Action)>();
        list.Add((button, click));
    }

    /// <summary>
    /// Clicks the button of that name that is showing, or types into a name field with
    /// "type N text". Says why when nothing is clicked.
    /// </summary>
    public string Input(string line)
    {
        if (line.StartsWith("type "))
        {
            // Splitting with a limit of 3 keeps spaces in the text: type 2 Ann Lee gives 2 and Ann
            // Lee, while type 2 alone sets the field to empty.
            string[] parts = line.Split(' ', 3);
            InputField[] fields = { names.if1, names.if2, names.if3, names.if4 };
            // A non-numeric N, or one outside 1 to 4, is refused before the array is indexed.
            if (!int.TryParse(parts[1], out int n) || n < 1 || n > 4)
                return "type N text: N is a name field from 1 to 4";
            if (!fields[n - 1].gameObject.activeInHierarchy)
                return "the name fields aren't showing";
            fields[n - 1].text = parts.Length > 2 ? parts[2] : "";
            // null means the line was handled; the caller prints only non-null replies.
            return null;
        }
        if (!buttons.TryGetValue(line, out var list))
            return $"there is no button {line}";
        // Only the first showing control of that name is clicked, so each line makes one click.
        foreach (var (button, click) in list)
        {
            if (button.activeInHierarchy)
            {
                click();
                return null;
            }
        }
        return $"{line} isn't showing";
    }

    /// <summary>
    /// Runs fixed steps until nothing waits or moves, at most ten minutes of the game's clock.
    /// </summary>
    public void Run()
    {
        // 30000 steps of 0.02 s make 600 s, the ten-minute cap. The loop ends early once Step
        // reports that nothing waited, moved or still waits.
        for (int i = 0; i < 30000 && Engine.Step(); i++)
        {
        }
    }

    /// <summary>
    /// The board in play, if any, then the buttons that are showing.
    /// </summary>
    public string Screen()
    {
        var sb = new StringBuilder();
        // A board's seats are printed only while that board is showing.
        if (board.activeInHierarchy)
            Seats(sb, pc1);
        if (multiBoard.activeInHierarchy)
            Seats(sb, pc);
        // A marker counts only if it is active in the hierarchy, so a chosen colour on a hidden
        // panel is not listed.
        var chosen = new[] { pfp.Twop, pfp.Threep, pfp.Fourp, pmfc.blueColor, pmfc.redColor, pmfc.greenColor, pmfc.YellowColor,
            cfm.blueColor, cfm.redColor, cfm.greenColor, cfm.yellowColor }.Where(g => g.activeInHierarchy).Select(g => g.name);
        if (chosen.Any())
            sb.AppendLine("chosen: " + string.Join(" ", chosen));
        // A name is listed if any of its controls shows.
        var showing = buttons.Where(b => b.Value.Any(v => v.button.activeInHierarchy)).Select(b => b.Key);
        sb.Append("buttons: " + string.Join(" ", showing));
        return sb.ToString();
    }

    void Seats(StringBuilder sb, dynamic pc)
    {
        for (int i = 0; i < 4; i++)
        {
            // The activeSelf of the seat's text object marks whether the seat plays, regardless of
            // its parents' state.
            if (!pc.textPlayers[i].activeSelf)
            {
                sb.AppendLine($"seat {i + 1}: not playing");
                continue;
            }
            SellText st = pc.st[i];
            // Rows not named EMPTY are owned, and each is printed with its 1-based row number.
            var owns = Enumerable.Range(0, 24).Where(k => st.sellPropertyName[k].text != "EMPTY")
                .Select(k => $"[{k + 1}] {st.sellPropertyName[k].text} {st.sellPropertyMoney[k].text}");
            int tile = pc.index[i];
            // Only the board against the computer labels seats, and every seat other than pc.pl is
            // marked as the computer.
            string who = pc is playerCtrl1 && i != pc.pl ? " (computer)" : "";
            // A negative tile index prints no property name.
            sb.AppendLine($"seat {i + 1} {pc.t[i].text}{who}: {pc.textScript[i].texts.text}, tile {tile}"
                + (tile >= 0 ? " " + pc.propertyName[tile] : "")
                + ", owns: " + (owns.Any() ? string.Join(", ", owns) : "nothing")
                + (pc.chanceColorPanel[i].activeSelf ? "   <- turn" : ""));
        }
        // A freshly made arr prints 0 + 0.
        sb.AppendLine($"dice: {pc.arr[0]} + {pc.arr[1]}");
        TextBoxScript tbs = pc.tbs;
        // The message box and the trophy are checked with activeSelf, so their own flags decide
        // what is printed.
        if (tbs.textBox.activeSelf)
            sb.AppendLine($"message: {tbs.headingText.text}: {tbs.contentText.text}");
        if (pc.trophy.activeSelf)
            sb.AppendLine("trophy shown");
    }
}
