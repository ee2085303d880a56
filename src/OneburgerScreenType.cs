/*
 * Top-level screens that the game manager can switch between.
 */
using UnityEngine;

/*
 * 
 * Available screens
 * 
 */

public enum OneburgerScreenType
{
    MAP_SCREEN,
    STORE_SCREEN
}
