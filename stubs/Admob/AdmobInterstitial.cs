/*
 * A plain stand-in for the ad plugin's receiver: there are no ads here, so showing the
 * interstitial prints that it was shown.
 */
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour
{
	public void showInterstitial()
	{
		print("Interstitial shown");
	}
}
