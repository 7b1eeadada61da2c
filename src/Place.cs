/*
 * Base component for building spots; its Start and Update do nothing.
 */
using UnityEngine;

public class Place : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
