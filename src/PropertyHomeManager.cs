/*
 * Swaps this object's sprite for an entry of the home array and sets its sorting order.
 */
using UnityEngine;

public class PropertyHomeManager : MonoBehaviour
{
    SpriteRenderer sp;
    public Sprite[] home;
    public void buyHome(int index)
    {
        sp = GetComponent<SpriteRenderer>();
        sp.sprite = home[index];
        // Order 4 draws a home above the order 3 used by the building and hotel sprites.
        sp.sortingOrder = 4;
    }
    public void changeOrderlayer(int index)
    {
        sp = GetComponent<SpriteRenderer>();
        sp.sortingOrder = index;
    }
}
