/*
 * Holds the place chosen through StartGraw; the button then starts that place's growth, so
 * StartGraw must come first.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GrayWindow : MonoBehaviour
{
    private PlaceForBuilding place;

    public void StartGraw(PlaceForBuilding place)
    {
        this.place = place;
    }

    public void BuildByButton()
    {
        place.GetComponent<GrawBuild>().StartBuild();
    }
}
