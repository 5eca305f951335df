/*
 * Swaps this object's sprite for an entry of the hotel array and sets its sorting order on the
 * renderer.
 */
using UnityEngine;

public class PropertyHotelManager : MonoBehaviour
{
    SpriteRenderer sp;
    public Sprite[] hotel;

    public void upgradeHotel(int index)
    {
        // The renderer is looked up on every call, so no setup step is needed first.
        sp = GetComponent<SpriteRenderer>();
        // The index must lie inside the hotel array.
        sp.sprite = hotel[index];
        sp.sortingOrder = 3;
    }
    public void changeOrderlayer(int index)
    {
        sp = GetComponent<SpriteRenderer>();
        sp.sortingOrder = index;
    }
}
