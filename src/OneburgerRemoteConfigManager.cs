using UnityEngine;

/// <summary>
/// Tuning values and prices the game reads through one place. No remote source is set up, so
/// each getter answers the value the game ships with: the constants and the price tables.
/// </summary>
public class OneburgerRemoteConfigManager : MonoBehaviour
{
    public float GetMatchDayTime()
    {
        return OneburgerConfigConstants.MATCH_DAY_TIME_SEC;
    }

    public float GetFastTransformSpeed()
    {
        return OneburgerConfigConstants.MATCHE_FAST_TRANSFORM_SPEED;
    }

    public int GetMatchCountToRating()
    {
        return OneburgerConfigConstants.RATING_NUMBER_OF_MATCHES_NEEDED;
    }

    public int GetHoursBetweenRatingRemindLater()
    {
        return OneburgerConfigConstants.RATING_TIME_HOURS_ON_REMIND_LATER;
    }

    public int GetSecondsBetweenInterstitial()
    {
        return OneburgerConfigDebug.getTimeBetweenInterstitialsSec();
    }

    public int GetMatchCountBetweenRewardedVideos()
    {
        return OneburgerConfigConstants.MATCHES_BETWEEN_REWARDED_VIDEO;
    }

    public int GetMatchCountWithoutBannerAfterRewardedVideo()
    {
        return OneburgerConfigConstants.DAY_WITHOUT_BANNER_AFTER_REWARDED_VIDEO;
    }

    public int GetStorePrice(OneburgerStoreType store)
    {
        return store.Price;
    }

    /// <summary>
    /// Base price only; callers multiply it by the store's DeliveryPriceMultiplier.
    /// </summary>
    public int GetAcquisitionElementBasePrice(OneBurgerAcquisitionElementType acquisitionType)
    {
        return acquisitionType.BasePrice;
    }

    /// <summary>
    /// Base price only, 0 for upgrades sold through billing.
    /// </summary>
    public int GetUpgradeElementBasePrice(OneBurgerUpdateElement upgrade)
    {
        return upgrade.BasePrice;
    }

    public int GetIngredientBasePrice(OneburgerIngredientPriceType priceType)
    {
        return priceType.BasePrice;
    }
}
