// Stand-in for the interstitial ad plug-in: no ad service here, so showing one prints and counts it.
public class AdmobVNTIS_Interstitial {
	public static int shown;

	public static void _showInterstitial() {
		shown++;
		System.Console.WriteLine("interstitial shown");
	}
}
