/*
 * Layers this object's sprite by setting its renderer's sorting order.
 */
using UnityEngine;

public class DiceBoard : MonoBehaviour
{
    public void changeOrderLayer(int index)
    {
        GetComponent<SpriteRenderer>().sortingOrder = index;
    }
}
