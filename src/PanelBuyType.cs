/*
 * Kinds of item a buy panel can sell.
 */
using UnityEngine;

public enum PanelBuyType
{

    UPGRADE,
    IAPPRODUCT,
    ACQUISITION

}
