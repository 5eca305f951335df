/*
 * Writes a given name string into one assigned UI text field.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChanceTextScript : MonoBehaviour
{
    public Text playerNameText;
    public void setNameText(string nm)
    {
        playerNameText.text = nm;
    }
}
