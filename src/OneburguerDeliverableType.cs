using UnityEngine;

/**
 * 
 * Ingredients types to bring.
 * 
 */

public enum OneburguerDeliverableType
{
    /// <summary>
    /// NOT_DELIVERABLE is 0, so an unset field means nothing to deliver.
    /// </summary>
    NOT_DELIVERABLE,
    BURGER,
    DRINK,
    SIDES
}
