// Stands in for the ad network's placements: no ad is shown here, the placement asked for is printed.
using UnityEngine;

public class allAds : MonoBehaviour
{
    public void showAllAds(string placement)
    {
        System.Console.WriteLine("ad " + placement);
    }
}
