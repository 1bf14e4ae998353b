// The example host, in Unity's place: builds the scene, then runs a frame after each command and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ObreDor;
using ObreDor.Social;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

public static class Program
{
    /// <summary>
    /// Length of one simulated frame in seconds; "wait" turns seconds into frames with it, so "wait
    /// 1.5" runs 15 frames.
    /// </summary>
    private const float FrameSeconds = 0.1f;

    /// <summary>
    /// Objects made by Make; they stay inactive until every field is wired, and are switched on
    /// together at the end of Build.
    /// </summary>
    private static readonly List<GameObject> scene = new List<GameObject>();

    /// <summary>
    /// Window templates made by Prefab, registered as assets under "Windows/" plus their name once
    /// the scene is built.
    /// </summary>
    private static readonly List<GameObject> prefabs = new List<GameObject>();

    /// <summary>
    /// The last snapshot Report took, keyed by owning object and printed label so equal labels on
    /// different objects stay apart; each Report compares against it and then replaces it.
    /// </summary>
    private static Dictionary<(object, string), string> state = new Dictionary<(object, string), string>();

    /// <summary>
    /// Kept out of the scene list, so it stays hidden until a "finish" command switches it on.
    /// </summary>
    private static GameObject finishScreen;

    public static void Main()
    {
        Build();
        // Reads commands until the input ends and ReadLine returns null.
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            Do(line);
        }
    }

    public static void Build()
    {
        // Makes float.Parse, ChangeType and number printing use "." whatever the machine's locale,
        // so "wait 1.5" parses the same everywhere.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // With Android set, Configurator's lookup picks the Android entry when it wakes.
        Application.platform = RuntimePlatform.Android;
        Application.identifier = "com.example.racer";
        Billing.Products.Add(new BillingProduct { ProductIdentifier = "com.obredor.cash_small", Price = 0.99f, CurrencyCode = "USD" });
        Billing.Products.Add(new BillingProduct { ProductIdentifier = "com.obredor.cash_big", Price = 4.99f, CurrencyCode = "USD" });
        // Registers a texture asset named screenshot for commands that pass a Texture argument by
        // that name.
        UnityHost.AddAsset("screenshot", new Texture { name = "screenshot" });

        // One path per WindowType in enum order, e.g. "Windows/Ok" and "Windows/Login", matching
        // the names the prefabs are registered under at the end of Build.
        Add<Windows>("Windows").typesStrings = Enum.GetNames(typeof(WindowType)).Select(type => "Windows/" + type).ToArray();
        Fill(Prefab<OneButtonWindow>(WindowType.Ok));
        Fill(Prefab<TwoButtonWindow>(WindowType.OkCancel)).caption.text = "Are you sure?";
        LoaderUI loader = Prefab<LoaderUI>(WindowType.Loading);
        loader.gameObject.AddComponent<Image>();
        loader.rotationAxis = new Vector3(0f, 0f, -180f);
        loader.GetComponent<Window>().settings.depthIsStatic = true;
        loader.GetComponent<Canvas>().sortingOrder = 100;
        Prefab<TextMeshProUGUI>(WindowType.NotEnoughMoney).text = "Not enough money";
        BonusForSocialNetworkLogin bonus = Fill(Prefab<BonusForSocialNetworkLogin>(WindowType.Login));
        // The login window's controller is a HideWindowIfLogined on the same object, which hides
        // the window at start when the player is already logged in.
        bonus.windowController = bonus.gameObject.AddComponent<HideWindowIfLogined>();
        bonus.giveTextGO = new GameObject("GiveText");
        bonus.giveTextGO.AddComponent<TextMeshProUGUI>().text = "Log in and get";
        bonus.giveTextGO.transform.SetParent(bonus.transform);

        // Two platform entries; because the platform is Android, Configurator's lookup returns the
        // first.
        Add<Configurator>("Configurator").platformConfigurations = new[]
        {
            new PlatformConfiguration { platform = RuntimePlatform.Android, admobInterstitialID = "android-interstitial", unityAdsID = "android-game" },
            new PlatformConfiguration { platform = RuntimePlatform.IPhonePlayer, admobInterstitialID = "ios-interstitial", unityAdsID = "ios-game" }
        };
        // One object carries two AnalyticsOnStart scripts, one with no value and one with all
        // three fields set, plus a report script.
        GameObject analytics = Make("Analytics");
        AnalyticsOnStart bare = analytics.AddComponent<AnalyticsOnStart>();
        bare.category = "GameStarted";
        bare.key = "mode";
        AnalyticsOnStart full = analytics.AddComponent<AnalyticsOnStart>();
        full.category = "GarageOpened";
        full.key = "from";
        full.value = "menu";
        AnalyticsReport report = analytics.AddComponent<AnalyticsReport>();
        report.category = "UI";
        report.key = "button";
        report.value = "play";
        Add<AudioSource>("Music").gameObject.AddComponent<AudioSourceVolume>();
        Add<ButtonBuyVideo>("BuyVideo");
        Inapp("InappSmall", "cash_small", 10000, 10);
        Inapp("InappBig", "cash_big", 50000, 100);
        Inapp("InappHuge", "cash_huge", 200000, 500);
        Add<RestorePurchasesOnClick>("Restore");

        CurrentCarObserver header = Fill(Add<CurrentCarObserver>("CarHeader"));
        header.tiersColorTable = new[] { new Color(0.6f, 0.6f, 0.6f, 1f), new Color(0.2f, 0.6f, 1f, 1f) };
        // Listed out of price order; GarageCarController sorts the list with CarComparer when it
        // wakes. Falcon costs 50 premium and so can't be bought for cash, Comet costs 5000 cash
        // and Rookie costs nothing.
        Add<GarageCarController>("Garage").cars = new List<CarBuyableItemView>
        {
            Car("Falcon", 0, 50, 12, 3, 25), Car("Comet", 5000, 0, 7, 2, 10), Car("Rookie", 0, 0, 3, 1, 0)
        };
        // RedPaint costs 300 cash; SportWheels leaves canBuyForCash false, so Inventory.Purchase
        // charges its 5 premium instead.
        View<BuyableItemView>("RedPaint", new BuyableItem { itemType = BuyableItemType.Paint, price = new Price { gold = 300, canBuyForCash = true } });
        View<BuyableItemView>("SportWheels", new BuyableItem { itemType = BuyableItemType.Wheels, price = new Price { premium = 5 } });
        BuyItemPanel panel = Fill(Add<BuyItemPanel>("BuyPanel"));
        // Five rows separated by newlines; Report prints them joined by " | ".
        panel.DataTitle.text = "Speed\nHealth\nRank\nTier\nBonus";
        panel.PremiumCurrencyColor = new Color(1f, 0.8f, 0f, 1f);
        panel.cashIcon = new Sprite { name = "CashIcon" };
        panel.goldIcon = new Sprite { name = "GoldIcon" };
        panel.InstallButton = Make("InstallButton");
        panel.BuyButton = Make("BuyButton");

        Add<PauseButton>("PauseButton");
        // Made directly rather than through Make, so it isn't in the scene list and stays inactive
        // when the scene is switched on.
        GameObject pauseMenu = new GameObject("PauseMenu");
        pauseMenu.SetActive(false);
        Add<Unpause>("Unpause").pauseMenu = pauseMenu;
        Add<CheckLevelUpOnFinish>("LevelCheck");
        finishScreen = new GameObject("FinishScreen");
        finishScreen.SetActive(false);
        FinishWindowManager finish = Fill(finishScreen.AddComponent<FinishWindowManager>());
        finish.fakeSlider = finishScreen.AddComponent<Slider>();
        finish.cashX2Button = new GameObject("CashX2Button");
        finish.cashX2Button.transform.SetParent(finish.transform);

        FirstTimeEvent firstTime = Add<FirstTimeEvent>("FirstTimeEvent");
        firstTime.prefsKey = "firstLaunch";
        firstTime.eventKey = "FirstLaunch";
        ShowWindowOnClick showOnClick = Add<ShowWindowOnClick>("LoginButton");
        showOnClick.window = WindowType.Login;
        showOnClick.delay = 1.5f;
        Add<OpenLinkPlatform>("StoreLink");
        Add<PaydDisabeleObject>("NoAdsOffer");
        Add<ShowFullScreenAds>("FullScreenAds");
        ShowWindowOnlyOnce loginOffer = Add<ShowWindowOnlyOnce>("LoginOffer");
        loginOffer.window = WindowType.Login;
        loginOffer.prefsKey = "loginOfferSeen";
        loginOffer.eventKey = "LoginOfferShown";
        loginOffer.onStart = false;
        ShowWindowIfNotLoginCarShop carShop = Add<ShowWindowIfNotLoginCarShop>("CarShop");
        carShop.delay = 1f;
        carShop.onceWindowController = loginOffer;
        carShop.window = WindowType.Login;
        SaveScreenshotUI screenshot = Add<SaveScreenshotUI>("Screenshot");
        screenshot.image = screenshot.gameObject.AddComponent<RawImage>();

        // Prefabs are registered before the scene is switched on, so scripts that load windows as
        // they wake can find them.
        prefabs.ForEach(prefab => UnityHost.AddAsset("Windows/" + prefab.name, prefab));
        scene.ForEach(gameObject => gameObject.SetActive(true));
        // Takes the baseline without printing, so the first printout lists only what the first
        // frame changes.
        Report(false);
        UnityHost.Frame(FrameSeconds);
        Report(true);
    }

    public static void Do(string line)
    {
        // Splitting drops repeated spaces; a blank line has no words and is skipped without being
        // echoed.
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }

        Console.WriteLine("> " + line);
        // Every command runs one frame unless it is "wait".
        int frames = 1;
        switch (words[0])
        {
            case "wait":
                // Seconds become whole frames, e.g. "wait 1.5" gives 1.5 / 0.1 = 15 frames; "wait
                // 0" runs none.
                frames = (int)Math.Round(float.Parse(words[1]) / FrameSeconds);
                break;
            case "key":
                // The key is given by its KeyCode name, e.g. "key Escape".
                UnityHost.ReleaseKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                break;
            case "focus":
                UnityHost.Focus(bool.Parse(words[1]));
                break;
            case "race":
                // Races with the car the garage currently shows, whether the player owns it or
                // not.
                DataModel.RaceManager.StartRace(GarageCarController.Instance.CurrentCar.car);
                break;
            case "finish":
                // Needs an earlier "race" command, since CurrentRace is null before the first one.
                // The arguments come in order: kilometres, near-miss combos, max combo, seconds on
                // the opposing lane, points, e.g. "finish 2.5 3 4 10 500".
                Race race = DataModel.RaceManager.CurrentRace;
                race.Distance = float.Parse(words[1]);
                race.nearMissCombos = int.Parse(words[2]);
                race.maxCombo = int.Parse(words[3]);
                race.TimeOnLane = float.Parse(words[4]);
                race.Points = float.Parse(words[5]);
                // FinishRace pays only once per race, so a second "finish" overwrites the numbers
                // without paying again.
                DataModel.RaceManager.FinishRace();
                // The finish screen is shown only after the race is credited.
                finishScreen.SetActive(true);
                break;
            default:
                // Any other line is read as object, method and arguments, e.g. "PauseManager
                // togglePause" for that static method; a one-word line throws here because
                // words[1] is missing.
                Click(words[0], words[1], words.Skip(2).ToArray());
                break;
        }

        // Reporting before and after the frames separates what the command itself changed from
        // what the frames changed.
        Report(true);

        for (int i = 0; i < frames; i++)
        {
            UnityHost.Frame(FrameSeconds);
        }

        Report(true);
    }

    /// <summary>
    /// Calls the method on the named active object and its scripts, or else on the game's class of that name.
    /// </summary>
    private static void Click(string name, string methodName, string[] args)
    {
        // GameObject.Find finds only active objects, so a hidden object's name falls through to
        // the class lookup.
        GameObject target = GameObject.Find(name);
        // An object's receivers are the object and all its scripts; without an object they are
        // every type of that name in the game's assembly, and only static methods can match on a
        // type.
        object[] receivers = target != null
            ? new object[] { target }.Concat(target.GetComponents<MonoBehaviour>()).ToArray()
            : typeof(Window).Assembly.GetTypes().Where(type => type.Name == name).ToArray();
        bool called = false;
        foreach (object receiver in receivers)
        {
            // A name matches a method or a property setter, e.g. "enabled" matches set_enabled.
            // The arguments must cover the required parameters without exceeding all of them, and
            // only the first match per receiver runs.
            MethodInfo method = (receiver as Type ?? receiver.GetType()).GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .FirstOrDefault(m => (m.Name == methodName || m.Name == "set_" + methodName) && (m.IsStatic || target != null)
                    && m.GetParameters().Count(parameter => !parameter.IsOptional) <= args.Length && args.Length <= m.GetParameters().Length);
            // Every receiver with a match is called, so one command can reach several scripts on
            // the same object.
            if (method != null)
            {
                // Missing trailing arguments take the parameter's default value.
                UnityHost.Call(method, method.IsStatic ? null : receiver, method.GetParameters().Select((parameter, i) => i < args.Length ? Convert(args[i], parameter.ParameterType) : parameter.DefaultValue).ToArray());
                called = true;
            }
        }

        if (!called)
        {
            Console.WriteLine("  no " + methodName + " for " + args.Length + " arguments in " + name);
        }
    }

    private static object Convert(string text, Type type)
    {
        // "null" yields null for any parameter type.
        if (text == "null")
        {
            return null;
        }

        if (type == typeof(Action))
        {
            // Action parameters get a callback that logs "action" and the text when invoked.
            return (Action)(() => Debug.Log("action " + text));
        }

        if (type == typeof(Texture))
        {
            return Resources.Load<Texture>(text);
        }

        if (typeof(Component).IsAssignableFrom(type))
        {
            // Component arguments name an active object, and its component of the parameter's type
            // is passed.
            return GameObject.Find(text).GetComponent(type);
        }

        // Enums parse by member name; everything else goes through ChangeType under the invariant
        // culture set in Build, e.g. "1.5" becomes float 1.5.
        return type.IsEnum ? Enum.Parse(type, text) : System.Convert.ChangeType(text, type);
    }

    private static void Report(bool print)
    {
        Dictionary<(object, string), string> now = new Dictionary<(object, string), string>();
        // Gold is the cash balance, hence the label "cash".
        now[(DataModel.PlayerInfo, "cash")] = DataModel.PlayerInfo.Gold.ToString();
        now[(DataModel.PlayerInfo, "premium")] = DataModel.PlayerInfo.Premium.ToString();
        now[(LevelManager.Instance, "level")] = LevelManager.Instance.Level.ToString();
        GarageCar garageCar = GarageCarController.Instance.CurrentCar;
        // Reads e.g. "falcon Paint=redpaint preview Wheels=sportwheels"; with no car the id part
        // is empty.
        now[(garageCar, "garage car")] = garageCar.car?.id + string.Concat(garageCar.installed.Select(part => " " + part.Key + "=" + part.Value))
            + string.Concat(garageCar.previewed.Select(part => " preview " + part.Key + "=" + part.Value));
        foreach (GameObject gameObject in UnityHost.Objects)
        {
            // activeSelf is the object's own flag, not whether its parents are active.
            now[(gameObject, gameObject.name)] = gameObject.activeSelf ? "shown" : "hidden";
            // Only Unity, UI and TextMeshPro components are read; game scripts are left out.
            foreach (Component part in gameObject.GetComponents<Component>().Where(part => part.GetType().Namespace is "UnityEngine" or "UnityEngine.UI" or "TMPro"))
            {
                // A new instance of the same type supplies each field's default value to compare
                // against.
                object fresh = Activator.CreateInstance(part.GetType());
                foreach (FieldInfo field in part.GetType().GetFields())
                {
                    (object, string) key = (part, gameObject.name + " " + (part.name ?? part.GetType().Name) + "." + field.Name);
                    string value = Text(field.GetValue(part));
                    // A field still at its default is left out until it first differs; once
                    // tracked it stays in every snapshot, so a return to the default is still
                    // printed.
                    if (state.ContainsKey(key) || value != Text(field.GetValue(fresh)))
                    {
                        now[key] = value;
                    }
                }
            }
        }

        if (print)
        {
            // Prints entries that are new or whose value changed since the last snapshot.
            foreach (KeyValuePair<(object, string), string> entry in now.Where(entry => !state.ContainsKey(entry.Key) || state[entry.Key] != entry.Value))
            {
                Console.WriteLine("  " + entry.Key.Item2 + ": " + entry.Value);
            }

            // An object missing from the new snapshot prints as destroyed; component entries are
            // keyed by the component, so only the object's own line can do this.
            foreach (KeyValuePair<(object, string), string> entry in state.Where(entry => entry.Key.Item1 is GameObject && !now.ContainsKey(entry.Key)))
            {
                Console.WriteLine("  " + entry.Key.Item2 + ": destroyed");
            }
        }

        state = now;
    }

    private static string Text(object value)
    {
        // Unity objects print by name and other values by ToString with newlines flattened; null
        // stays null.
        return (value as UnityEngine.Object)?.name ?? value?.ToString().Replace("\n", " | ");
    }

    private static T Add<T>(string name) where T : Component, new()
    {
        return Make(name).AddComponent<T>();
    }

    private static GameObject Make(string name)
    {
        GameObject gameObject = new GameObject(name);
        // Inactive so its scripts don't wake before Build has set their fields.
        gameObject.SetActive(false);
        scene.Add(gameObject);
        return gameObject;
    }

    private static T Prefab<T>(WindowType type) where T : Component, new()
    {
        // Named after its window type, which Build later registers as "Windows/" plus that name.
        GameObject prefab = new GameObject(type.ToString());
        prefab.SetActive(false);
        // Each prefab gets a Window wired to its own Canvas, plus a GraphicRaycaster, before
        // script T is added.
        prefab.AddComponent<Window>().canvas = prefab.AddComponent<Canvas>();
        prefab.AddComponent<GraphicRaycaster>();
        prefabs.Add(prefab);
        return prefab.AddComponent<T>();
    }

    /// <summary>
    /// Gives each label and image field of a script a component named after the field.
    /// </summary>
    private static T Fill<T>(T script) where T : Component
    {
        // GetFields sees only public fields, and only fields typed exactly TextMeshProUGUI or
        // Image match.
        foreach (FieldInfo field in typeof(T).GetFields().Where(field => field.FieldType == typeof(TextMeshProUGUI) || field.FieldType == typeof(Image)))
        {
            // Every part goes on the script's own object, one per field, even when two fields
            // share a type.
            Component part = field.FieldType == typeof(Image) ? script.gameObject.AddComponent<Image>() : script.gameObject.AddComponent<TextMeshProUGUI>();
            // The field name becomes the part's name, which Report uses in its labels.
            part.name = field.Name;
            field.SetValue(script, part);
        }

        return script;
    }

    private static void Inapp(string name, string productId, int moneyAmount, int goldAccount)
    {
        BuyInappButtonOnClick button = Fill(Add<BuyInappButtonOnClick>(name));
        button.productId = productId;
        // go points at the button's own object.
        button.go = button.gameObject;
        button.moneyAmount = moneyAmount;
        button.goldAccount = goldAccount;
    }

    private static CarBuyableItemView Car(string name, int gold, int premium, int rank, int tier, int bonus)
    {
        // A car can be bought for cash only when it has no premium price, so Rookie, at 0 and 0,
        // is free for cash.
        Price price = new Price { gold = gold, premium = premium, canBuyForCash = premium == 0 };
        // Health grows with rank, e.g. Falcon at rank 12 gets 100 + 120 = 220.
        CarBuyableItemView view = View<CarBuyableItemView>(name, new CarBuyableItem { itemType = BuyableItemType.Car, price = price, rank = rank, tier = tier, Health = 100 + 10 * rank, ItemBonus = bonus });
        view.iconSprite = new Sprite { name = name + "Logo" };
        return view;
    }

    private static T View<T>(string name, BuyableItem item) where T : BuyableItemView, new()
    {
        T view = Add<T>(name);
        view.label = name;
        view.BuyableItem = item;
        // Ids are the lowercased names, e.g. "RedPaint" becomes "redpaint", which Inventory and
        // the saved part keys use.
        item.id = name.ToLowerInvariant();
        return view;
    }
}
