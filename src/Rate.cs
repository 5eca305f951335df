/*
 * Opens a fixed store listing address through the platform's URL handler when RateApp runs.
 */
using UnityEngine;

public class Rate : MonoBehaviour
{
    public void RateApp()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Ralridor.StarBusiness");
    }
}
