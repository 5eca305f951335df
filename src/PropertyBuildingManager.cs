/*
 * Swaps this object's sprite for an entry of the building array and sets its sorting order on the
 * renderer.
 */
using UnityEngine;

public class PropertyBuildingManager : MonoBehaviour
{
    SpriteRenderer sp;
    public Sprite[] building;

    public void upgradeBuilding(int index)
    {
        // The renderer is looked up on every call, so neither method needs an earlier setup step.
        sp = GetComponent<SpriteRenderer>();
        // The index must lie inside the building array, and the order is fixed at 3.
        sp.sprite = building[index];
        sp.sortingOrder = 3;
    }
    public void changeOrderlayer(int index)
    {
        sp = GetComponent<SpriteRenderer>();
        sp.sortingOrder = index;
    }
}
