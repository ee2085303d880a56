/*
 * Holds a game manager reference and reports Google Play Games as not implemented, since
 * hasGooglePlayGamesImplemented always returns false.
 */
using UnityEngine;

public class OneburgerGamesApiManager
{
    private readonly OneburgerGameManager oneburgerGame;

    public OneburgerGamesApiManager(OneburgerGameManager oneburgerGame)
    {
        this.oneburgerGame = oneburgerGame;
    }

    public bool hasGooglePlayGamesImplemented()
    {
        return false;
    }
}
