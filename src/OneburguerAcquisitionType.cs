using UnityEngine;

/*
 * 
 * Available acquisitions items
 * 
 */

public enum OneburguerAcquisitionType
{
    /// <summary>
    /// NEW_ITEM is 0, so it is the value of an unset field.
    /// </summary>
    NEW_ITEM, // new acquisition item
    FURNITURE // new furniture
}
