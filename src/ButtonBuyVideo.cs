using UnityEngine;


public class ButtonBuyVideo : MonoBehaviour {
	void OnClick() {
		VideoManager.ShowVideo((result) => {
			// Skipped or failed videos grant nothing; only a finished view pays out.
			if (result != UnityEngine.Advertisements.ShowResult.Finished) {
				return;
			}
			// Gold is added in the callback, after the video result arrives.
			DataModel.PlayerInfo.Gold += 1500;
		});
	}
}
