using UnityEngine;

/**
 * 
 * Type of possible toast messages.
 * 
 */

public enum OneburgerToastMessageType
{
    /// <summary>
    /// translationManager.GetToastMessage turns each value into text.
    /// </summary>
    TOAST_DONT_HAVE_COINS,
    TOAST_GENERIC_ERROR,
    TOAST_LAUNCHING_STORE_ERROR
}
