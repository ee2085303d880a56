using UnityEngine;

/**
 * 
 * Mode types to interface each FSM state.
 * 
 */

public enum OneburgerMatchPlayModeType
{
    /// <summary>
    /// IDLE is 0, so it is the value of an unset mode field.
    /// </summary>
    IDLE,	//animation end and no need to do anything just wait
	PLAYNG, // One line at time, burger stuff
	SHOP,	// wathever need to do shop store stuff
	END_MATCH //time is over
}
