/*
 * Layers this object's sprite by setting its SpriteRenderer's sorting order.
 */
using UnityEngine;

public class changeDiceFace : MonoBehaviour
{
    public void changeOrderInLayer(int index)
    {
        GetComponent<SpriteRenderer>().sortingOrder = index;
    }
}
