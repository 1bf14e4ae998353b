/*
 * Fills the end-of-race results window from the current race. It shows each statistic with the
 * money it earned, the car and booster bonuses, and an animated total. The total counts from 0 up
 * to the race gold, while a slider moves to a random point. Both tweens ignore time scale, so they
 * still run if the game is paused. When a rewarded video is available, watching it pays the race
 * gold once more and animates the total to double.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class FinishWindowManager : MonoBehaviour
{
    public TextMeshProUGUI distanceValue;

    public TextMeshProUGUI nearMissesValue;

    public TextMeshProUGUI maxcomboValue;

    public TextMeshProUGUI opposingLaneValue;

    public TextMeshProUGUI scoresValue;

    public TextMeshProUGUI distanceGold;

    public TextMeshProUGUI nearMissesGold;

    public TextMeshProUGUI maxcomboGold;

    public TextMeshProUGUI opposingLaneGold;

    public TextMeshProUGUI carBonus;

    public TextMeshProUGUI carBonusGold;

    public TextMeshProUGUI boosterBonus;

    public TextMeshProUGUI boosterBonusGold;

    public Slider fakeSlider;

    public TextMeshProUGUI finalCashValue;

    public GameObject cashX2Button;

    private void Start()
    {
        Race currentRace = DataModel.RaceManager.CurrentRace;
        distanceValue.text = currentRace.Distance.ToString("F2") + " km";
        distanceGold.text = currentRace.DistanceMoney.ToString();
        nearMissesValue.text = "x" + currentRace.nearMissCombos;
        nearMissesGold.text = currentRace.NearMissMoney.ToString();
        maxcomboValue.text = Localization.Get("ComboKey") + " x" + currentRace.maxCombo;
        maxcomboGold.text = currentRace.MaxComboMoney.ToString();
        opposingLaneValue.text = currentRace.TimeOnLane.ToString("F2") + " " + Localization.Get("SecShortKey");
        opposingLaneGold.text = currentRace.TimeOnLaneMoney.ToString();
        scoresValue.text = (int)currentRace.PointsWithBonus + " " + Localization.Get("PointsKey");
        // A points bonus above 1 is labelled as doubling.
        if (currentRace.PointsBonus > 1f)
        {
            scoresValue.text += "(x2)";
        }

        carBonus.text = currentRace.carBonus + "%";
        // Car bonus gold is that percentage of the pure gold, so 15 percent of 1000 shows 150.
        carBonusGold.text = (currentRace.pureGold * (currentRace.carBonus / 100f)).ToString();
        // With a gold booster active, the booster line repeats the pure gold as its extra amount.
        if (currentRace.GoldBonus > 1f)
        {
            boosterBonus.text = Localization.Format("BoosterValueKey", "x2");
            boosterBonusGold.text = currentRace.pureGold.ToString();
        }
        else
        {
            boosterBonus.text = Localization.Get("NoBoosterKey");
        }

        fakeSlider.value = 0.1f;
        // The slider's end value is random between 0.2 and 0.9 and does not come from race data.
        fakeSlider.DOValue(UnityEngine.Random.Range(0.2f, 0.9f), 1.8f, false).SetUpdate(true).SetEase(Ease.Linear)
            .SetDelay(0.3f);
        finalCashValue.text = "0";
        int fromValue = 0;
        // Counts the displayed total from 0 to the race gold over 2 seconds, starting after a 2
        // second delay.
        DOTween.To(() => fromValue, delegate(int x)
        {
            finalCashValue.text = x.ToString();
        }, currentRace.Gold, 2f).SetDelay(2f).SetUpdate(true);
        // Without an available video, the doubling button is hidden.
        if (!VideoManager.CanShowVideo())
        {
            cashX2Button.SetActive(false);
        }
    }

    public void ShowVideoX2()
    {
        VideoManager.ShowVideo(delegate(ShowResult result)
        {
            // Only a fully watched video pays; any other result gives nothing.
            if (result == ShowResult.Finished)
            {
                X2Money();
            }
        });
    }

    private void X2Money()
    {
        // Hiding the button first prevents a second payout from this window.
        cashX2Button.SetActive(false);
        Race currentRace = DataModel.RaceManager.CurrentRace;
        int amount = currentRace.Gold;
        Debug.Log("race.Gold x2 " + currentRace.Gold);
        DataModel.PlayerInfo.Gold += amount;
        DOTween.To(() => amount, delegate(int x)
        {
            finalCashValue.text = x.ToString();
        }, amount * 2, 1f).SetUpdate(true);
    }
}
