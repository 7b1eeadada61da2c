/*
 * Tints a place's main material dark grey at start when it is not the player's.
 */
using UnityEngine;

public class PlaceForBuilding : Place
{
    public bool players_place;
    public Renderer MainRenderer;

    public void DoHouseGrey()
    {
        // A quarter intensity on each channel gives dark grey.
        MainRenderer.material.color = new Color(1/4f, 1/4f, 1/4f);
    }

    private void Start()
    {
        if (players_place == false)
        {
            DoHouseGrey();
        }
    }
}
