// Stand-in for the ad service: no ads are shown here, so there is nothing to take down.
public class AdsManager {
	public static AdsManager Instance = new AdsManager ();

	public void DestroyNativeSmallTopLeft () {
	}
}
