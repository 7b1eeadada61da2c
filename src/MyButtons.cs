/*
 * Raises the click event on pointer down, unless the parent building place belongs to someone
 * other than the player.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class MyButtons : MonoBehaviour, IPointerDownHandler
{
    public UnityEvent click = new UnityEvent();
    private PlaceForBuilding place;
    private bool can_clicked = true;

    private void Start()
    {
        place = GetComponentInParent<PlaceForBuilding>();
        // Having no parent place leaves clicking enabled; only an existing place whose
        // players_place is false blocks it.
        if (place && place.players_place == false)
        {
            can_clicked = false;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (can_clicked == true)
        {
            click.Invoke();
        }
    }
}
