/*
 * Declares callback interfaces: one for banner ad load, failure, show and click events, and one
 * for permission results passed as integers.
 */
namespace AppodealAds.Unity.Common
{
	public interface IBannerAdListener
{
    void onBannerLoaded();
    void onBannerFailedToLoad ();
    void onBannerShown();
    void onBannerClicked();
}

    public interface IPermissionGrantedListener
    {
        void writeExternalStorageResponse(int result);
        void accessCoarseLocationResponse(int result);
    }
}
