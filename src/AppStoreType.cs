/*
 * Identifies which Android app store the build targets.
 */
using UnityEngine;

public enum AppStoreType
{
    STORE_GOOGLE_PLAY,
    STORE_AMAZON,
    STORE_SAMSUNG
}
