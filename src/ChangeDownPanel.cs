/*
 * Moves its object to the last sibling slot, so UI draws it above its siblings.
 */
using UnityEngine;

public class ChangeDownPanel : MonoBehaviour {
    public void ElectThisPanel()
    {
        transform.SetSiblingIndex(transform.parent.childCount - 1);
    }
}
