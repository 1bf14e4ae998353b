using Xunit;

public class ScriptTests
{
    private const string Ads = "FullScreenAds ShowAdsOnCount";

    private const string Shown = "AdMob: interstitial android-interstitial shown";

    private static int Count(string output, string text)
    {
        return output.Split(text).Length - 1;
    }

    private static void Shows(string output, params string[] texts)
    {
        foreach (string text in texts)
        {
            Assert.Contains(text, output);
        }
    }

    [Fact]
    public void AnalyticsOnStartReportsBareCategoryWithoutValue()
    {
        Shows(new Game().Run(), "AppMetrica: GameStarted\n", "AppMetrica: GarageOpened {from: menu}");
    }

    [Fact]
    public void AnalyticsReportSendsUIEvents()
    {
        string output = new Game().Run("Analytics ReportEvent Hello", "Analytics ReportEvent", "Analytics ReportCategoryEvent shop");
        Shows(output, "AppMetrica: Hello\n", "AppMetrica: UI {button: play}", "AppMetrica: UI {button: shop}");
    }

    [Fact]
    public void AudioFollowsMasterVolumeUntilDisabled()
    {
        string output = new Game().Run("MasterAudio MasterVolumeLevel 0.5", "Music SetActive false", "MasterAudio MasterVolumeLevel 0.2");
        Assert.Contains("Music AudioSource.volume: 0.5", output);
        Assert.DoesNotContain("volume: 0.2", output);
    }

    [Fact]
    public void SocialLoginPaysConfiguredBonusOnceAndClosesWindow()
    {
        Game game = new Game();
        Assert.Contains("Login(Clone) label.text: 5,000", game.Run("Windows Show Login"));
        Shows(game.Run("Login(Clone) Login"), "cash: 5000", "Login(Clone): destroyed");
        string output = game.Run("Windows Show Login");
        Assert.Contains("Login(Clone): destroyed", output);
        Assert.DoesNotContain("cash:", output);
        game = new Game();
        game.Call("UnityEngine.PlayerPrefs", "SetInt", "loginedOnce", 1);
        output = game.Run("Windows Show Login");
        Assert.Contains("GiveText: hidden", output);
        Assert.DoesNotContain("label.text", output);
    }

    [Fact]
    public void FinishedVideoPaysCash()
    {
        Assert.Contains("cash: 1500", new Game().Run("BuyVideo OnClick"));
    }

    [Fact]
    public void InappButtonsShowPricesAndUnpaidPurchaseGrantsNothing()
    {
        Game game = new Game();
        string output = game.Run();
        Shows(output, "InappSmall priceLabel.text: 0.99 USD", "InappSmall moneyLabel.text: 10,010", "InappHuge: hidden");
        Assert.DoesNotContain("Exception", output);
        output = game.Run("InappSmall OnClick");
        Assert.Contains("Store: com.obredor.cash_small unpaid", output);
        Assert.DoesNotContain("cash:", output);
    }

    [Fact]
    public void PaidPurchaseGrantsOnlyTheMatchingButtonAndIsRestored()
    {
        Game game = new Game();
        game.Call("VoxelBusters.NativePlugins.Billing", "SetAnswersPaid", true);
        Shows(game.Run("InappBig OnClick"), "cash: 50000", "premium: 100\n");
        Shows(game.Run("Restore OnClick"), "Store: restoring 1 purchases", "cash: 100000");
    }

    [Fact]
    public void BuyPanelBuysCarAndInstallsPreviewedPart()
    {
        Game game = new Game();
        string output = game.Run("Garage ShowItem Comet", "BuyPanel Init Comet", "BuyPanel BuyItem");
        Shows(output, "BuyPanel DataValues.text: 10 | 170 | 7 | 2 | 10%", "PriceLabel.text: 5000", "NotEnoughMoney(Clone): shown");
        output = game.Run("NotEnoughMoney(Clone) Hide", "BuyVideo OnClick", "BuyVideo OnClick", "BuyVideo OnClick", "BuyVideo OnClick",
            "BuyPanel BuyItem");
        Shows(output, "cash: 1000", "InstallButton: shown");
        Assert.Contains("PriceIcon.sprite: GoldIcon", game.Run("Garage ShowItem Falcon", "BuyPanel Init Falcon"));
        Assert.Contains("CarHeader carName.text: Comet", game.Run("BuyPanel Revert"));
        Assert.Contains("garage car: comet preview Paint=redpaint", game.Run("Garage ShowItem RedPaint", "BuyPanel Init RedPaint"));
        Assert.EndsWith("garage car: comet\n", game.Run("BuyPanel Revert"));
        Assert.Contains("garage car: comet Paint=redpaint", game.Run("Garage ShowItem RedPaint", "BuyPanel BuyItem"));
    }

    [Fact]
    public void PurchaseChargesPremiumOnceAndRefusesTooLittle()
    {
        Game game = new Game();
        game.Call("VoxelBusters.NativePlugins.Billing", "SetAnswersPaid", true);
        game.Run("InappSmall OnClick");
        string output = game.Run("BuyPanel Init Falcon", "BuyPanel BuyItem");
        Assert.Contains("NotEnoughMoney(Clone): shown", output);
        Assert.DoesNotContain("premium:", output);
        output = game.Run("NotEnoughMoney(Clone) Hide", "BuyPanel Init SportWheels", "BuyPanel BuyItem", "BuyPanel BuyItem");
        Assert.Equal(1, Count(output, "premium: 5\n"));
        Assert.DoesNotContain("cash:", output);
    }

    [Fact]
    public void GarageListsCarsByPremiumThenCashPrice()
    {
        Assert.Contains("CarHeader carName.text: Rookie", new Game().Run());
    }

    [Fact]
    public void LevelRisesWithRacePoints()
    {
        Shows(new Game().Run("race", "finish 1 0 0 0 2500", "LevelCheck Check"), "AppMetrica: LevelUp {level: 3}", "level: 3");
    }

    [Fact]
    public void GarageHeaderShowsShownCar()
    {
        Game game = new Game();
        string output = game.Run("Garage ShowItem Falcon");
        Shows(output, "carName.text: Falcon", "carTier.text: T3", "tierBg.color: Color { r = 0.2, g = 0.6, b = 1, a = 1 }", "carBonus.text: +2.5");
        Assert.Contains("carName.text: Comet", game.Run("CarHeader SetActive false", "Garage ShowItem Comet"));
    }

    [Fact]
    public void FinishScreenCountsUpToRaceGoldAndVideoDoublesIt()
    {
        Game game = new Game();
        string output = game.Run("race", "finish 12.5 7 4 30.5 2500", "wait 4");
        Shows(output, "distanceValue.text: 12.50 km", "cash: 1582", "finalCashValue.text: 1582");
        Shows(game.Run("FinishScreen ShowVideoX2", "wait 1"), "CashX2Button: hidden", "cash: 3164", "finalCashValue.text: 3164");
    }

    [Fact]
    public void RaceGoldAddsCarAndBoosterBonus()
    {
        Game game = new Game();
        game.Run("Garage ShowItem Falcon", "race");
        dynamic race = ((dynamic)game.Type("DataModel").GetField("RaceManager").GetValue(null)).CurrentRace;
        race.GoldBonus = 2f;
        race.PointsBonus = 2f;
        string output = game.Run("finish 10 5 3 20 1000");
        Shows(output, "carBonusGold.text: 307.5", "boosterBonusGold.text: 1230", "scoresValue.text: 2000 points(x2)", "cash: 2767");
    }

    [Fact]
    public void FirstTimeEventReportsOnceThenHides()
    {
        Game game = new Game();
        Assert.Contains("AppMetrica: FirstLaunch", game.Run());
        string output = game.Run("FirstTimeEvent RegisterEvent");
        Assert.Contains("FirstTimeEvent: hidden", output);
        Assert.DoesNotContain("AppMetrica", output);
    }

    [Fact]
    public void SpinnerFillRunsBackAndForthWhileRotating()
    {
        string output = new Game().Run("LoadingWindow Show", "wait 2");
        Shows(output, "Image.fillClockwise: False", "Transform.eulerAngles: Vector3 { x = 0, y = 0, z = -378 }");
    }

    [Fact]
    public void ErrorReplacesLoadingAndEarlierError()
    {
        Game game = new Game();
        Assert.Equal(1, Count(game.Run("LoadingWindow Show", "LoadingWindow Show"), "Loading(Clone): shown"));
        Shows(game.Run("LoadingWindow ShowError"), "Loading(Clone): destroyed", "text.text: Something went wrong.");
        Shows(game.Run("LoadingWindow ShowError Broken"), "text.text: Broken", "Ok(Clone): destroyed");
    }

    [Fact]
    public void WindowOpensAfterDelayInScaledTime()
    {
        Game game = new Game();
        Assert.DoesNotContain("Login(Clone)", game.Run("LoginButton OnClick", "wait 1.3"));
        Assert.Contains("Login(Clone): shown", game.Run("wait 0.2"));
    }

    [Fact]
    public void WindowStackRaisesDepthAndHandsBackInputAndStaticDepth()
    {
        Game game = new Game();
        string output = game.Run("Windows Show Ok", "Windows Show OkCancel");
        Shows(output, "Ok(Clone) Canvas.sortingOrder: 21", "OkCancel(Clone) Canvas.sortingOrder: 22", "GraphicRaycaster.enabled: False");
        Assert.Contains("Ok(Clone) GraphicRaycaster.enabled: True", game.Run("OkCancel(Clone) Hide"));
        output = game.Run("LoadingWindow Show", "LoadingWindow Hide", "Windows Show OkCancel");
        Assert.Contains("OkCancel(Clone) Canvas.sortingOrder: 22", output);
    }

    [Fact]
    public void OkDialogShowsTextsAndRunsAction()
    {
        Game game = new Game();
        string output = game.Run("OneButtonWindow Show Hello World", "Ok(Clone) OkButtonClicked");
        Shows(output, "Ok(Clone) caption.text: Hello", "Ok(Clone) okButton.text: OK");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("action done", game.Run("Ok(Clone) Hide", "OneButtonWindow Show Hi There Sure done", "Ok(Clone) OkButtonClicked"));
    }

    [Fact]
    public void OkCancelDialogKeepsPrefabCaptionForNullAndRunsEachAction()
    {
        Game game = new Game();
        string output = game.Run("TwoButtonWindow Show null Text Yes No ok cancel");
        Shows(output, "caption.text: Are you sure?", "cancelButton.text: No");
        Assert.Contains("action ok", game.Run("OkCancel(Clone) OkButtonClicked"));
        Assert.Contains("action cancel", game.Run("OkCancel(Clone) CancelButtonClicked"));
    }

    [Fact]
    public void StoreLinkOpensAndroidLinkOnAndroid()
    {
        Assert.Contains("OpenURL https://games.example/android-box", new Game().Run("StoreLink OnClick"));
    }

    [Fact]
    public void PauseTogglesOnlyWhileRacingAndFocusLossKeepsPause()
    {
        Game game = new Game();
        Assert.Contains("PauseMenu: shown", game.Run("race", "key Escape"));
        Assert.Equal(0f, game.Type("UnityEngine.Time").GetField("timeScale").GetValue(null));
        Assert.DoesNotContain("PauseMenu", game.Run("focus false"));
        Assert.Contains("PauseMenu: hidden", game.Run("key Escape"));
        Assert.Contains("PauseMenu: shown", game.Run("focus false"));
        Assert.Contains("PauseMenu: hidden", game.Run("key Escape"));
        Assert.DoesNotContain("PauseMenu", game.Run("finish 1 0 0 0 0", "key Escape"));
    }

    [Fact]
    public void PayerDoesNotSeeNoAdsOffer()
    {
        Assert.DoesNotContain("NoAdsOffer", new Game().Run());
        Game game = new Game();
        game.Call("UnityEngine.PlayerPrefs", "SetInt", "PaidOnce", 1);
        Assert.Contains("NoAdsOffer: hidden", game.Run());
    }

    [Fact]
    public void AdsUseRunningPlatformsIds()
    {
        Assert.Contains("Unity Ads: initialized android-game", new Game().Run());
    }

    [Fact]
    public void InterstitialShownEveryThirdCall()
    {
        Game game = new Game();
        Assert.DoesNotContain(Shown, game.Run(Ads, Ads, Ads, Ads));
        Assert.Contains(Shown, game.Run(Ads));
    }

    [Fact]
    public void InterstitialEveryCallForCheaterAndNeverForPayer()
    {
        Game game = new Game();
        game.Call("UnityEngine.PlayerPrefs", "SetInt", "IsCheater", 1);
        Assert.Equal(2, Count(game.Run(Ads, Ads, Ads), Shown));
        game = new Game();
        game.Call("UnityEngine.PlayerPrefs", "SetInt", "PaidOnce", 1);
        Assert.DoesNotContain("AdMob", game.Run(Ads, Ads, Ads));
    }

    [Fact]
    public void CarShopPromptsEveryNthVisitOncePerSession()
    {
        Game game = new Game();
        Assert.DoesNotContain("Login(Clone)", game.Run("CarShop Awake", "CarShop Awake", "wait 1"));
        game.Run("LoginOffer RegisterEvent", "Login(Clone) Hide");
        Assert.DoesNotContain("Login(Clone)", game.Run("CarShop Awake", "CarShop Awake", "wait 1"));
        Assert.Contains("Login(Clone): shown", game.Run("CarShop Awake", "wait 1"));
        Assert.DoesNotContain("Login(Clone): shown", game.Run("Login(Clone) Hide", "CarShop Awake", "CarShop Awake", "CarShop Awake",
            "wait 1"));
    }

    [Fact]
    public void WindowOnlyOnceOpensAndReportsFirstTimeOnly()
    {
        Game game = new Game();
        string output = game.Run("LoginOffer RegisterEvent");
        Shows(output, "AppMetrica: LoginOfferShown", "Login(Clone): shown");
        output = game.Run("Login(Clone) Hide", "LoginOffer RegisterEvent");
        Assert.DoesNotContain("LoginOfferShown", output);
        Assert.DoesNotContain("Login(Clone): shown", output);
    }

    [Fact]
    public void ScreenshotShowsTexture()
    {
        Assert.Contains("Screenshot RawImage.texture: screenshot", new Game().Run("Screenshot Init screenshot"));
    }
}
