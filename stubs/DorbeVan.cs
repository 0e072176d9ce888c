// A stand-in for DorbeVan, the game's ad layer over the ad networks: it shows no ad, it logs what it would show.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion
    {
        banner_bottom,
        banner_top,
        Bottom,
        TopRight,
        BottomLeft,
        BottomMiddle,
        BottomCenter
    }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        Debug.Log("banner ad at " + position);
    }

    public static void ShowUnityAd()
    {
        Debug.Log("video ad");
    }
}
