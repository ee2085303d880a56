using UnityEngine;

/**
 * 
 * Types of Acquisition Upgrades
 * 
 */

public enum OneburgerAcquisitionUpgradeType
{
    /// <summary>
    /// SPEED is 0, so it is the value of an unset field.
    /// </summary>
    SPEED,
    PROFIT
}
