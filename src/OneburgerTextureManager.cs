/*
 * Holds the inspector-assigned sprites for the burger game and picks one from an ingredient type,
 * a cooking position, a store tier, a language or a quest. Static lookups are chains of
 * comparisons that fall back to null, or to the empty sprite, when nothing matches, so callers
 * must handle a missing sprite. Animated lookups turn an elapsed time into a frame index in one of
 * three ways. Some stretch a list once over a given duration, some loop at a fixed frame time, and
 * machine positions hold the first frame until the last stretch before the ingredient's transform
 * time. The methods change no state; they only read the fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Unity serializes the public fields below, so every sprite and list is set outside this code.
/// Each animation list must hold at least one frame before the animation methods run, because they
/// divide by or index into the list's count.
/// </summary>
public class OneburgerTextureManager : MonoBehaviour
{
    /// <summary>
    /// Blank sprite handed out by GetEmptySprite. It is used for idle positions other than the
    /// mixer, and for ready meat on the hot plate in BIG_STORE.
    /// </summary>
    public Sprite EmptySprite;
    /// <summary>
    /// PlateImage is used only for LITTLE_STORE; PlateImageV2 covers every other store.
    /// </summary>
    public Sprite PlateImage;
    public Sprite PlateImageV2;
    /// <summary>
    /// Bread at ingredient position 0 uses DownBreadSprite; bread at any other position uses
    /// TopBreadSprite.
    /// </summary>
    public Sprite TopBreadSprite;
    public Sprite DownBreadSprite;
    public Sprite TomatoSprite;
    public Sprite LettuceSprite;
    public Sprite BaconSprite;
    public Sprite CheeseSprite;
    /// <summary>
    /// Raw sprites are returned for MEAT and SAUSAGE, and the ready ones for READY_MEAT and
    /// READY_SAUSAGE.
    /// </summary>
    public Sprite RawMeatSprite;
    public Sprite RawSausageSprite;
    public Sprite ReadyMeatSprite;
    public Sprite ReadySausageSprite;
    public Sprite KetchupSprite;
    public Sprite MustardSprite;
    public Sprite MaioneseSprite;
    public Sprite JamonSprite;
    public Sprite OnionSprite;
    public Sprite PicklesSprite;
    public Sprite BlueCheeseSprite;
    /// <summary>
    /// Cup sprites come in three tiers: the plain one for LITTLE_STORE, Theme for MEDIUM_STORE, and
    /// Gourmet for any other store.
    /// </summary>
    public Sprite EmptySoftDrinkCupSprite;
    public Sprite ThemeEmptySoftDrinkCupSprite;
    public Sprite GourmetEmptySoftDrinkCupSprite;
    public Sprite CokeCupSprite;
    public Sprite ThemeCokeCupSprite;
    public Sprite GourmetCokeCupSprite;
    public Sprite OrangeCupSprite;
    public Sprite ThemeOrangeCupSprite;
    public Sprite GourmetOrangeCupSprite;
    /// <summary>
    /// Lemon has no little-store sprite, so a full lemon cup in any store other than MEDIUM_STORE
    /// gets the gourmet sprite. Tropical has only the gourmet sprite and is returned for every
    /// store.
    /// </summary>
    public Sprite ThemeLemonCupSprite;
    public Sprite GourmetLemonCupSprite;
    public Sprite GourmetTropicalCupSprite;
    /// <summary>
    /// Shake cup sprites do not vary with the store.
    /// </summary>
    public Sprite EmptyShakeCup;
    public Sprite FullChocolateShakeCup;
    public Sprite FullStrawberryShakeCup;
    public Sprite OpenChocolateShakeCup;
    public Sprite OpenStrawberryShakeCup;
    public Sprite ReadyChocolateShakeCup;
    public Sprite ReadyStrawberryShakeCup;
    /// <summary>
    /// For FRY_BOX, LITTLE_STORE gets FryBoxSprite and any other store gets ThemeFryBoxSprite.
    /// GourmetFryBoxSprite belongs to FRY_BOX_V2 in every store.
    /// </summary>
    public Sprite FryBoxSprite;
    public Sprite ThemeFryBoxSprite;
    public Sprite GourmetFryBoxSprite;
    public Sprite ReadyFriesSprite;
    public Sprite ReadyNuggetsSprite;
    public Sprite ReadyThemeFriesSprite;
    
    /// <summary>
    /// The box sprites show the V2 fries and nuggets before sauce. The Salsa variants are returned
    /// for the BBQ types and the Pesto variants for the CHEDDAR types.
    /// </summary>
    public Sprite ChickenBoxSprite;
    public Sprite RusticFryBoxSprite;
    public Sprite ReadySalsaChickenBoxSprite;
    public Sprite ReadySalsaRusticFryBoxSprite;
    public Sprite ReadyPestoChickenBoxSprite;
    public Sprite ReadyPestoRusticFryBoxSprite;

    /// <summary>
    /// Cooking frames for ready meat and sausage, played once and stretched over the caller's
    /// animDuration. The last frame is held after that.
    /// </summary>
    public List<Sprite> MeatAnimSpriteList;
    public List<Sprite> SausageAnimSpriteList;

    /// <summary>
    /// Full drink cup frames, looped at 0.25 s per frame.
    /// </summary>
    public List<Sprite> CokeAnimSpriteList;
    public List<Sprite> OrangeAnimSpriteList;
    public List<Sprite> LemonAnimSpriteList;
    public List<Sprite> TropicalAnimSpriteList;

    /// <summary>
    /// Full shake frames, looped at 0.15 s per frame.
    /// </summary>
    public List<Sprite> ChocolateIcecreamAnimSpriteList;
    public List<Sprite> StrawberryIcecreamAnimSpriteList;

    /// <summary>
    /// Frames for the open ready shakes, looped at 0.15 s per frame.
    /// </summary>
    public List<Sprite> ChocolateMixAnimSpriteList;
    public List<Sprite> StrawberryMixAnimSpriteList;
        
    /// <summary>
    /// Looped at 0.15 s per frame and shared by fries and nuggets. Salsa frames play for the BBQ
    /// types and Pesto frames for the CHEDDAR types.
    /// </summary>
    public List<Sprite> SalsaAnimSpriteList;
    public List<Sprite> PestoAnimSpriteList;

    // Fryier positions sprites.
    public List<Sprite> FryerAnimSpriteList;
    /// <summary>
    /// All fryer lists loop at 0.1 s per frame. The list is picked from the raw ingredient, and
    /// FryerAnimSpriteList is the fallback for any ingredient not matched.
    /// </summary>
    public List<Sprite> FryerNuggetAnimSpriteList;
    public List<Sprite> FryerChickenAnimSpriteList;
    public List<Sprite> FryerRusticFriesAnimSpriteList;

    /// <summary>
    /// Soft drink machine frames, chosen by cup type and store. Each plays once at 0.15 s per frame
    /// and ends at the ingredient's transform time.
    /// </summary>
    public List<Sprite> ColaCupAnimSpriteList;
    public List<Sprite> ThemeColaCupAnimSpriteList;
    public List<Sprite> OrangeCupAnimSpriteList;
    public List<Sprite> ThemeOrangeCupAnimSpriteList;
    public List<Sprite> ThemeLemonCupAnimSpriteList;
    public List<Sprite> GourmetColaCupAnimSpriteList;
    public List<Sprite> GourmetOrangeCupAnimSpriteList;
    public List<Sprite> GourmetLemonCupAnimSpriteList;
    public List<Sprite> GourmetTropicalCupAnimSpriteList;

    /// <summary>
    /// Red light shown while raw MEAT sits on the hot plate. The V2 sprite is used only in
    /// BIG_STORE.
    /// </summary>
    public Sprite HotPlateRedLightSprite;
    public Sprite HotPlateRedLightSpriteV2;

    /// <summary>
    /// Ice cream spot frames, used for the shake machine in every store. They play once at 0.15 s
    /// per frame and end at the transform time.
    /// </summary>
    public List<Sprite> ThemeChocolateCupAnimSpriteList;
    public List<Sprite> ThemeStrawberryCupAnimSpriteList;

    public Sprite ThemeChocolateCupMixingAnimSprite; //could be a list as well, but doesn't add much if both machines have the same anims :(
    public Sprite ThemeStrawberryCupMixingAnimSprite;


    /// <summary>
    /// Sauce machine frames, chosen by ingredient and sauce. Each plays once at 0.25 s per frame
    /// and ends at the transform time.
    /// </summary>
    public List<Sprite> ChickenPestoAnimSpriteList;
    public List<Sprite> ChickenSalsaAnimSpriteList;
    public List<Sprite> FryPestoAnimSpriteList;
    public List<Sprite> FrySalsaAnimSpriteList;

    // Position special sprites.
    public Sprite FryerWithFriesSprite;
    /// <summary>
    /// Fryer position sprites for finished, unboxed product. Fries and nuggets apply to either
    /// fryer type, and the rustic fries and chicken sprites apply to the V2 unboxed types.
    /// </summary>
    public Sprite FryerWithNuggetsSprite;
    // v2 index.
    public Sprite FryerWithRusticFriesSprite;
    public Sprite FryerWithChickenSprite;
    /// <summary>
    /// Green light for ready meat on the hot plate, used in every store except BIG_STORE.
    /// </summary>
    public Sprite HotPlateGreenLightSprite;

    // Idle mixer sprite.
    public Sprite IdleMixerSprite;
    
    // Acquisition elements.
    public Sprite FryerAcquisitionElement;
    /// <summary>
    /// Shop panel images. Fryer, hot plate, nugget and shake machine have a gourmet variant for
    /// BIG_STORE; soft drink machine and table have three store tiers.
    /// </summary>
    public Sprite GourmetFryerAcquisitionElement;
    public Sprite BaconAcquisitionElement;
    public Sprite CheeseAcquisitionElement;
    public Sprite LettuceAcquisitionElement;
    public Sprite TomatoAcquisitionElement;
    public Sprite SoftDrinkMachineAcquisitionElement;
    public Sprite ModernSoftDrinkMachineAcquisitionElement;
    public Sprite GourmetSoftDrinkMachineAcquisitionElement;
    public Sprite HotPlateAcquisitionElement;
    public Sprite GourmetHotPlateAcquisitionElement;
    public Sprite MustardAcquisitionElement;
    public Sprite KetchupAcquisitionElement;
    public Sprite PictureAcquisitionElement;
    public Sprite PlantVaseAcquisitionElement;
    public Sprite SoundBoxAcquisitionElement;
    public Sprite TableAcquisitionElement;
    public Sprite ThemeTableAcquisitionElement;
    public Sprite GourmetTableAcquisitionElement;
    public Sprite NuggetAcquisitionElement;
    public Sprite GourmetNuggetAcquisitionElement;
    public Sprite TVAcquisitionElement;
    public Sprite LampsAcquisitionElement;
    public Sprite SconseAcquisitionElement;
    public Sprite WallpaperAcquisitionElement;
    public Sprite SausageAcquisitionElement;
    public Sprite MeatAcquisitionElement;
    public Sprite BreadAcquisitionElement;
    public Sprite ShakeMachineAcquisitionElement;
    public Sprite GourmetShakeMachineAcquisitionElement;
    public Sprite PicklesAcquisitionElement;
    public Sprite OnionAcquisitionElement;
    public Sprite BluecheeseAcquisitionElement;
    public Sprite JamonAcquisitionElement;
    public Sprite WoodPilarsAcquisitionElement;
    public Sprite BlackboarsAcquisitionElement;
    public Sprite PendantLightAcquisitionElement;
    public Sprite ShelfAcquisitionElement;
    public Sprite SauceMachineAcquisitionElement;
    public Sprite MayonnaiseAcquisitionElement;

    /// <summary>
    /// Profit and speed images map to the two upgrade types. CoinPack is returned for any
    /// purchasable product and as the quest image fallback.
    /// </summary>
    public Sprite SpeedAcquisition;
    public Sprite ProfitAcquisition;
    public Sprite CoinPack;

    /// <summary>
    /// Indexed by store id minus one, so store id 1 maps to the first entry.
    /// </summary>
    public Sprite[] StoreSprites;

    // Trash mode.
    public Sprite TrashModeOn;
    public Sprite TrashModeOff;

    // Shop Trigger Button
    public Sprite ShopBtn;

    // Quest Button.
    public Sprite QuestBtn;
    /// <summary>
    /// Image for the three delivery quest types.
    /// </summary>
    public Sprite QuestOrderImg;

    // Tip triggered by transformation.
    public Sprite TipMessage;
    
    // Tip message for the bonus target screen
    public Sprite BonusTargetMessage;
    

    // Sprite animation lists.
    public List<Sprite> TapAnimSpritesEN;
    /// <summary>
    /// Tap animation frames per language. Only the EN list's count is reported to callers, so the
    /// PT and ES lists need at least as many frames.
    /// </summary>
    public List<Sprite> TapAnimSpritesPT;
    public List<Sprite> TapAnimSpritesES;

    /// <summary>
    /// Also used by GetAnimIdleSprite and the hot plate lookup, so changing EmptySprite changes
    /// both.
    /// </summary>
    public Sprite GetEmptySprite()
    {
        return this.EmptySprite;
    }

    /// <summary>
    /// Two-way choice: LITTLE_STORE gets the first plate, and any other store value gets the V2
    /// plate.
    /// </summary>
    public Sprite GetPlateSprite(OneburgerStoreType store)
    {
        if (store == OneburgerStoreType.LITTLE_STORE)
        {
            return PlateImage;
        } else {
            return PlateImageV2;
        }
    }
    
    /// <summary>
    /// Returns the static sprite for an ingredient. ingredientPos matters only for bread, and store
    /// matters only for cups, fry boxes and ready fries. Types not listed here, such as RAW_NUGGET
    /// or EMPTY_LEMON_CUP, return null.
    /// </summary>
    public Sprite GetIngredientSprite(OneburgerIngredientType ingredientType, int ingredientPos, OneburgerStoreType store)
    {
        if(ingredientType == OneburgerIngredientType.BREAD)
        {
            // The bottom bun sits at position 0 of the stack; any other position, even a middle
            // one, gets the top bun.
            if(ingredientPos == 0)
            {
                return this.DownBreadSprite;
            }
            else
            {
                return this.TopBreadSprite;
            }
        }
        else if(ingredientType == OneburgerIngredientType.TOMATO)
        {
            return this.TomatoSprite;
        }
        else if(ingredientType == OneburgerIngredientType.LETTUCE)
        {
            return this.LettuceSprite;
        }
        else if(ingredientType == OneburgerIngredientType.BACON)
        {
            return this.BaconSprite;
        }
        else if(ingredientType == OneburgerIngredientType.CHEESE)
        {
            return this.CheeseSprite;
        }
        else if(ingredientType == OneburgerIngredientType.MEAT)
        {
            return this.RawMeatSprite;
        }
        else if(ingredientType == OneburgerIngredientType.SAUSAGE)
        {
            return this.RawSausageSprite;
        }
        else if(ingredientType == OneburgerIngredientType.READY_MEAT)
        {
            return this.ReadyMeatSprite;
        }
        else if(ingredientType == OneburgerIngredientType.READY_SAUSAGE)
        {
            return this.ReadySausageSprite;
        }
        else if(ingredientType == OneburgerIngredientType.SOFTDRINK_CUP ||
            ingredientType == OneburgerIngredientType.EMPTY_COKE_CUP ||
            ingredientType == OneburgerIngredientType.EMPTY_ORANGE_CUP)
        {
            // Generic, cola and orange empty cups share one sprite per store. The comparison
            // checks LITTLE_STORE, then MEDIUM_STORE, and any other store falls through to
            // gourmet.
            if (store == OneburgerStoreType.LITTLE_STORE) 
            {
                return this.EmptySoftDrinkCupSprite;     
            } else if(store == OneburgerStoreType.MEDIUM_STORE)
            {
                return this.ThemeEmptySoftDrinkCupSprite;     
            } else {
                return this.GourmetEmptySoftDrinkCupSprite;     
            }


        }
        else if(ingredientType == OneburgerIngredientType.FULL_COKE_CUP)
        {
            // Same three-tier store rule as the empty cups, applied to the full cola cup.
            if (store == OneburgerStoreType.LITTLE_STORE) 
            {
                return this.CokeCupSprite;     
            } else if(store == OneburgerStoreType.MEDIUM_STORE)
            {
                return this.ThemeCokeCupSprite;     
            } else{
                return this.GourmetCokeCupSprite;     
            }
        }
        else if (ingredientType == OneburgerIngredientType.FULL_ORANGE_CUP)
        {
            if (store == OneburgerStoreType.LITTLE_STORE) 
            {
                return this.OrangeCupSprite;     
            } else if(store == OneburgerStoreType.MEDIUM_STORE)
            {
                return this.ThemeOrangeCupSprite;     
            } else{
                return this.GourmetOrangeCupSprite;     
            }

        }
        else if (ingredientType == OneburgerIngredientType.FULL_LEMON_CUP)
        {
            // LITTLE_STORE is not tested here, so it falls into the gourmet branch together with
            // BIG_STORE.
            if (store == OneburgerStoreType.MEDIUM_STORE)
            {
                return this.ThemeLemonCupSprite;     
            } else {
                return this.GourmetLemonCupSprite;     
            }

        }
        else if (ingredientType == OneburgerIngredientType.FULL_TROPICAL_CUP)
        {
            // Returned without checking the store.
            return this.GourmetTropicalCupSprite;     
        }
        else if(ingredientType == OneburgerIngredientType.FRY_BOX)
        {
            // Two tiers only: LITTLE_STORE gets the plain box, and every other store gets the
            // theme box.
            if (store == OneburgerStoreType.LITTLE_STORE) 
            {
                return this.FryBoxSprite;     
            } else {
                return this.ThemeFryBoxSprite;     
            }
        } else if(ingredientType == OneburgerIngredientType.FRY_BOX_V2)
        {
            return this.GourmetFryBoxSprite;
        }
        else if(ingredientType == OneburgerIngredientType.READY_FRIES)
        {
            // Ready fries follow the same two-tier rule as the fry box. Ready nuggets below use
            // one sprite for all stores.
            if (store == OneburgerStoreType.LITTLE_STORE) 
            {
                return this.ReadyFriesSprite;     
            } else {
                return this.ReadyThemeFriesSprite;     
            }
        }
        else if(ingredientType == OneburgerIngredientType.READY_NUGGET)
        {
            return this.ReadyNuggetsSprite;          
        }
        //these are the same in all three
        else if(ingredientType == OneburgerIngredientType.KETCHUP)
        {
            return this.KetchupSprite;
        }
        else if(ingredientType == OneburgerIngredientType.MUSTARD)
        {
            return this.MustardSprite;
        }
        else if(ingredientType == OneburgerIngredientType.MAYONNAISE)
        {
            return this.MaioneseSprite;
        }
        else if(ingredientType == OneburgerIngredientType.SHAKE_CUP)
        {
            // Shake cups at every stage are store-independent, which matches the single set of
            // shake fields.
            return this.EmptyShakeCup;
        }
        else if(ingredientType == OneburgerIngredientType.FULL_CHOCOLATE_SHAKE)
        {
            return this.FullChocolateShakeCup;
        }
        else if(ingredientType == OneburgerIngredientType.FULL_STRAWBERRY_SHAKE)
        {
            return this.FullStrawberryShakeCup;
        }
        else if(ingredientType == OneburgerIngredientType.OPEN_READY_CHOCOLATE_SHAKE)
        {
            return this.OpenChocolateShakeCup;
 
        }
        else if(ingredientType == OneburgerIngredientType.OPEN_READY_STRAWBERRY_SHAKE)
        {   
            return this.OpenStrawberryShakeCup;
        }
        else if(ingredientType == OneburgerIngredientType.READY_CHOCOLATE_SHAKE)
        {
            return this.ReadyChocolateShakeCup;
        }
        else if(ingredientType == OneburgerIngredientType.READY_STRAWBERRY_SHAKE)
        {
            return this.ReadyStrawberryShakeCup;
        }
        else if(ingredientType == OneburgerIngredientType.ONION)
        {
            return this.OnionSprite;
        }
        else if(ingredientType == OneburgerIngredientType.PICKLES)
        {
            return this.PicklesSprite;
        }
        else if(ingredientType == OneburgerIngredientType.JAMON)
        {
            return this.JamonSprite;
        }
        else if(ingredientType == OneburgerIngredientType.BLUE_CHEESE)
        {
            return this.BlueCheeseSprite;
        }
        //v2 items
        else if(ingredientType == OneburgerIngredientType.FRIES_WITHOUT_SAUCE)
        {
            return this.RusticFryBoxSprite;
        }
        else if(ingredientType == OneburgerIngredientType.NUGGET_WITHOUT_SAUCE)
        {
            return this.ChickenBoxSprite;

        }
        else if(ingredientType == OneburgerIngredientType.BBQ_FRIES)
        {
            // BBQ types map to the Salsa sprites and CHEDDAR types to the Pesto sprites, as the
            // field names stand.
            return this.ReadySalsaRusticFryBoxSprite;
        }
        else if(ingredientType == OneburgerIngredientType.BBQ_NUGGET)
        {
            return this.ReadySalsaChickenBoxSprite;
        }
        else if(ingredientType == OneburgerIngredientType.CHEDDAR_FRIES)
        {
            return this.ReadyPestoRusticFryBoxSprite;
        }
        else if(ingredientType == OneburgerIngredientType.CHEDDAR_NUGGET)
        {
            return this.ReadyPestoChickenBoxSprite;
        }
        else 
        {
            // A null return means the type has no static sprite, so callers must handle null.
            return null;
        }
    }

    /// <summary>
    /// Maps an elapsed time to one animation frame for a held ingredient. Ready meat and sausage
    /// play once over animDuration and are then clamped to the last frame. The drink, shake and
    /// sauce types ignore animDuration and loop at a fixed frame time. Any other type returns null.
    /// </summary>
    public Sprite GetIngredientAnimationSprite
        (OneburgerIngredientType ingredientType, float animDuration,
        float currentTime)
    {
        if(ingredientType == OneburgerIngredientType.READY_MEAT)
        {
            // Dividing by Count - 1 lands the last frame exactly at animDuration. For example,
            // with 5 frames and animDuration 2, each frame lasts 0.5 s: 1.2 s gives frame 2, 2.0 s
            // gives frame 4, and 2.6 s gives 5, which is clamped to 4.
            float timePerFrame = animDuration / (MeatAnimSpriteList.Count - 1);
            int idxFrame = (int)(currentTime / timePerFrame);

            //Check idx bounds.
            if(idxFrame < 0)
            {
                // The cast truncates toward zero, so times just below zero still give 0. Larger
                // negative times give a negative index that is reset here; times past the end hold
                // the last frame.
                idxFrame = 0;
            }
            else if(idxFrame >= MeatAnimSpriteList.Count)
            {
                idxFrame = MeatAnimSpriteList.Count - 1;
            }
            return MeatAnimSpriteList[idxFrame];
        }
        else if(ingredientType == OneburgerIngredientType.READY_SAUSAGE)
        {

            // Same once-through timing as ready meat, applied to the sausage list.
            float timePerFrame = animDuration / (SausageAnimSpriteList.Count - 1);
            int idxFrame = (int)(currentTime / timePerFrame);

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= SausageAnimSpriteList.Count)
            {
                idxFrame = SausageAnimSpriteList.Count - 1;
            }
            return SausageAnimSpriteList[idxFrame];
        }

        else if(ingredientType == OneburgerIngredientType.FULL_COKE_CUP)
        {
            // Looping at 0.25 s per frame: with 4 frames, 1.3 s gives 5.2, truncated to 5, and 5 %
            // 4 selects frame 1. One full cycle takes Count × 0.25 s.
            float timePerFrame = 0.25f;
            int idxFrame = (int)(currentTime / timePerFrame) % CokeAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                // The C# remainder keeps the sign of the dividend, so a negative time such as -1.3
                // s gives -5 % 4 = -1, which is reset to frame 0 here.
                idxFrame = 0;
            }
            else if(idxFrame >= CokeAnimSpriteList.Count)
            {
                idxFrame = CokeAnimSpriteList.Count - 1;
            }

            return CokeAnimSpriteList[idxFrame];
        }
        else if(ingredientType == OneburgerIngredientType.FULL_ORANGE_CUP)
        {
            float timePerFrame = 0.25f;
            // Same 0.25 s loop as the cola cup, using the orange frames.
            int idxFrame = (int)(currentTime / timePerFrame) % OrangeAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= OrangeAnimSpriteList.Count)
            {
                idxFrame = OrangeAnimSpriteList.Count - 1;
            }

            return OrangeAnimSpriteList[idxFrame];
        }
        else if(ingredientType == OneburgerIngredientType.FULL_LEMON_CUP)
        {
            float timePerFrame = 0.25f;
            // Same 0.25 s loop, using the lemon frames.
            int idxFrame = (int)(currentTime / timePerFrame) % LemonAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= LemonAnimSpriteList.Count)
            {
                idxFrame = LemonAnimSpriteList.Count - 1;
            }

            return LemonAnimSpriteList[idxFrame];
        }
        else if(ingredientType == OneburgerIngredientType.FULL_TROPICAL_CUP)
        {
            float timePerFrame = 0.25f;
            // Same 0.25 s loop, using the tropical frames.
            int idxFrame = (int)(currentTime / timePerFrame) % TropicalAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= TropicalAnimSpriteList.Count)
            {
                idxFrame = TropicalAnimSpriteList.Count - 1;
            }

            return TropicalAnimSpriteList[idxFrame];
        }
        else if(ingredientType == OneburgerIngredientType.FULL_CHOCOLATE_SHAKE)
        {
            // Shakes loop faster, at 0.15 s per frame: with 6 frames, 1.0 s gives 6.67, truncated
            // to 6, and 6 % 6 wraps back to frame 0.
            float timePerFrame = 0.15f;
            int idxFrame = (int)(currentTime / timePerFrame) % ChocolateIcecreamAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= ChocolateIcecreamAnimSpriteList.Count)
            {
                idxFrame = ChocolateIcecreamAnimSpriteList.Count - 1;
            }

            return ChocolateIcecreamAnimSpriteList[idxFrame];
        }
        else if(ingredientType == OneburgerIngredientType.FULL_STRAWBERRY_SHAKE)
        {
            float timePerFrame = 0.15f;
            // Same 0.15 s loop as the chocolate shake, using the strawberry ice cream frames.
            int idxFrame = (int)(currentTime / timePerFrame) % StrawberryIcecreamAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= StrawberryIcecreamAnimSpriteList.Count)
            {
                idxFrame = StrawberryIcecreamAnimSpriteList.Count - 1;
            }

            return StrawberryIcecreamAnimSpriteList[idxFrame];
        }
        else if(ingredientType == OneburgerIngredientType.OPEN_READY_CHOCOLATE_SHAKE)
        {
            // Open ready shakes use the mix lists, not the ice cream lists, at the same 0.15 s
            // loop.
            float timePerFrame = 0.15f;
            int idxFrame = (int)(currentTime / timePerFrame) % ChocolateMixAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= ChocolateMixAnimSpriteList.Count)
            {
                idxFrame = ChocolateMixAnimSpriteList.Count - 1;
            }

            return ChocolateMixAnimSpriteList[idxFrame];
        }
        else if(ingredientType == OneburgerIngredientType.OPEN_READY_STRAWBERRY_SHAKE)
        {
            float timePerFrame = 0.15f;
            int idxFrame = (int)(currentTime / timePerFrame) % StrawberryMixAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= StrawberryMixAnimSpriteList.Count)
            {
                idxFrame = StrawberryMixAnimSpriteList.Count - 1;
            }

            return StrawberryMixAnimSpriteList[idxFrame];
        }
        else if (ingredientType == OneburgerIngredientType.CHEDDAR_FRIES || ingredientType == OneburgerIngredientType.CHEDDAR_NUGGET)
        {
            // Cheddar fries and cheddar nuggets share the Pesto loop, so both show the same frame
            // at the same time.
            float timePerFrame = 0.15f;
            int idxFrame = (int)(currentTime / timePerFrame) % PestoAnimSpriteList.Count;
            
            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= PestoAnimSpriteList.Count)
            {
                idxFrame = PestoAnimSpriteList.Count - 1;
            }
            
            return PestoAnimSpriteList[idxFrame];
            
        } else if (ingredientType == OneburgerIngredientType.BBQ_FRIES || ingredientType == OneburgerIngredientType.BBQ_NUGGET)
        {
            // BBQ fries and BBQ nuggets share the Salsa loop at 0.15 s per frame.
            float timePerFrame = 0.15f;
            int idxFrame = (int)(currentTime / timePerFrame) % SalsaAnimSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= SalsaAnimSpriteList.Count)
            {
                idxFrame = SalsaAnimSpriteList.Count - 1;
            }

            return SalsaAnimSpriteList[idxFrame];
        }
        else
        {
            // Any other type, raw meat included, has no held animation and returns null.
            return null;
        }
    }

    /// <summary>
    /// Index is not range-checked here, so it must be below the chosen list's count.
    /// </summary>
    public Sprite GetTapAnimationSprite(int Index, OneburgerLanguageType lang)
    {
        // PT and ES have their own lists; any other language uses the EN list.
        if(lang == OneburgerLanguageType.PT) {
            return TapAnimSpritesPT[Index];
        } else if(lang == OneburgerLanguageType.ES) {
            return TapAnimSpritesES[Index];
        } else {
            return TapAnimSpritesEN[Index];
        }
    }

    public int GetTapAnimationSpriteCount()
    {
        // Uses the EN list's count for every language.
        return TapAnimSpritesEN.Count;
    }

    /// <summary>
    /// Returns the frame a machine position shows while it transforms an ingredient. Fryers loop
    /// for as long as they are called. Sauce, soft drink and ice cream machines show their first
    /// frame and then play the list once, timed to finish at the ingredient's TransformTimeSec. The
    /// mixer spot has one fixed sprite per flavour. Other positions return null.
    /// </summary>
    public Sprite GetPositionAnimationSprite
        (OneburguerIngredientPositionType positionType, float transformTimeSec,
        float currentTime, OneburgerIngredientType ingredient, OneburgerStoreType store)
    {
        if(positionType == OneburguerIngredientPositionType.FRYER || positionType == OneburguerIngredientPositionType.FRYER_V2)
        {
            List<Sprite> fryerSpriteList;
            float timePerFrame = 0;

            // Check the possible different cooking product we can have here.
            if (ingredient == OneburgerIngredientType.RAW_NUGGET)
            {
                fryerSpriteList = FryerNuggetAnimSpriteList;

            }
            else if (ingredient == OneburgerIngredientType.RAW_NUGGET_V2)
            {
                fryerSpriteList = FryerChickenAnimSpriteList;

            }
            else if (ingredient == OneburgerIngredientType.RAW_FRY_V2)
            {
                fryerSpriteList = FryerRusticFriesAnimSpriteList;

            }
            else
            {
                // Any other ingredient on a fryer, such as plain raw fries, uses the default fryer
                // frames.
                fryerSpriteList = FryerAnimSpriteList;
            }
    
            timePerFrame = 0.1f;
            // Looping at 0.1 s per frame: with 6 frames, 0.73 s gives 7.3, truncated to 7, and 7 %
            // 6 selects frame 1. Negative times are reset to 0 below.
            int idxFrame = (int)(currentTime / timePerFrame) % fryerSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= fryerSpriteList.Count)
            {
                idxFrame = fryerSpriteList.Count - 1;
            }

            return fryerSpriteList[idxFrame];
            
        }
        else if(positionType == OneburguerIngredientPositionType.SAUCE_MACHINE)
        {
            // Starts as null and is set only for the four sauce-less fries and nugget types
            // listed. BBQ maps to the Salsa lists and CHEDDAR to the Pesto lists.
            List<Sprite> sauceMachineSpriteList = null;
            
            if (ingredient == OneburgerIngredientType.FRIES_WITHOUT_BBQ)
            {
                sauceMachineSpriteList = FrySalsaAnimSpriteList;
            } else if (ingredient == OneburgerIngredientType.FRIES_WITHOUT_CHEDDAR)
            {
                sauceMachineSpriteList = FryPestoAnimSpriteList;
            } else if (ingredient == OneburgerIngredientType.NUGGET_WITHOUT_BBQ)
            {
                sauceMachineSpriteList = ChickenSalsaAnimSpriteList;
            } else if (ingredient == OneburgerIngredientType.NUGGET_WITHOUT_CHEDDAR)
            {
                sauceMachineSpriteList = ChickenPestoAnimSpriteList;
            }

            float timePerFrame = 0.25f;
            // The animation length depends on the list size: for example, 8 frames × 0.25 s = 2.0
            // s.
            float animDuration = sauceMachineSpriteList.Count * timePerFrame;
            
            // Frame 0 is held until the last animDuration seconds before the transform time. With
            // TransformTimeSec 5 and a 2.0 s animation, frame 0 shows until 3.0 s.
            if (currentTime < ingredient.TransformTimeSec - animDuration)
            {
                return sauceMachineSpriteList[0];
            }

            // The time since the animation started is divided by the frame time. Continuing the
            // example, 3.6 s gives 0.6 / 0.25 = 2.4, so frame 2. At exactly 5.0 s the index is 8 %
            // 8, which wraps to frame 0.
            int idxFrame = (int)((currentTime - (ingredient.TransformTimeSec - animDuration)) / timePerFrame) % sauceMachineSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= sauceMachineSpriteList.Count)
            {
                idxFrame = sauceMachineSpriteList.Count - 1;
            }

            return sauceMachineSpriteList[idxFrame];
        }
        else if(positionType == OneburguerIngredientPositionType.SOFTDRINK_MACHINE)
        {
            List<Sprite> softDrinkMachineSpriteList = null;

            // Cola and orange cups pick among three store tiers. Lemon has two tiers, and tropical
            // uses the gourmet list in every store.
            if(ingredient == OneburgerIngredientType.EMPTY_COKE_CUP)
            {
                if (store == OneburgerStoreType.LITTLE_STORE)        
                {
                    softDrinkMachineSpriteList = this.ColaCupAnimSpriteList;    
                } else if(store == OneburgerStoreType.MEDIUM_STORE)
                {
                    softDrinkMachineSpriteList = this.ThemeColaCupAnimSpriteList;    
                } else {
                    softDrinkMachineSpriteList = this.GourmetColaCupAnimSpriteList;    
                }
            }
            else if (ingredient == OneburgerIngredientType.EMPTY_ORANGE_CUP)
            {
                if (store == OneburgerStoreType.LITTLE_STORE)
                {
                    softDrinkMachineSpriteList = this.OrangeCupAnimSpriteList;            
                } else if (store == OneburgerStoreType.MEDIUM_STORE)
                {
                    softDrinkMachineSpriteList = this.ThemeOrangeCupAnimSpriteList;            
                } else
                {
                    softDrinkMachineSpriteList = this.GourmetOrangeCupAnimSpriteList;            
                }


            }
            else if (ingredient == OneburgerIngredientType.EMPTY_LEMON_CUP)
            {
                // LITTLE_STORE is not tested, so it gets the gourmet lemon frames together with
                // BIG_STORE.
                if (store == OneburgerStoreType.MEDIUM_STORE)
                {
                    softDrinkMachineSpriteList = this.ThemeLemonCupAnimSpriteList;
                } else {
                    softDrinkMachineSpriteList = this.GourmetLemonCupAnimSpriteList;

                }

            }
            else if (ingredient == OneburgerIngredientType.EMPTY_TROPICAL_CUP)
            {
                // Any other ingredient leaves the list null.
                softDrinkMachineSpriteList = this.GourmetTropicalCupAnimSpriteList;
            }

            // Drink machines run at 0.15 s per frame. Ten frames give a 1.5 s animation that
            // starts 1.5 s before TransformTimeSec.
            float timePerFrame = 0.15f;
            float animDuration = softDrinkMachineSpriteList.Count * timePerFrame;
            
            // Holds frame 0 until the pour animation should start.
            if (currentTime < ingredient.TransformTimeSec - animDuration)
            {
                return softDrinkMachineSpriteList[0];
            }

            // The elapsed time is measured from the pour start. With 1.5 s of animation and
            // TransformTimeSec 4, a time of 3.0 s gives 0.5 / 0.15 = 3.33, so frame 3.
            int idxFrame = (int)((currentTime - (ingredient.TransformTimeSec - animDuration)) / timePerFrame) % softDrinkMachineSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= softDrinkMachineSpriteList.Count)
            {
                idxFrame = softDrinkMachineSpriteList.Count - 1;
            }
            
            return softDrinkMachineSpriteList[idxFrame];
        }
        else if(positionType == OneburguerIngredientPositionType.SHAKE_MACHINE_ICECREAM_SPOT)
        {
            List<Sprite> icecreamMachineSpriteList = null;

            // The theme lists are used regardless of store, and only the two empty shake cup types
            // set the list.
            if(ingredient == OneburgerIngredientType.EMPTY_CHOCOLATE_SHAKE_CUP)
            {
                icecreamMachineSpriteList = this.ThemeChocolateCupAnimSpriteList;
            }
            else if (ingredient == OneburgerIngredientType.EMPTY_STRAWBERRY_SHAKE_CUP)
            {
                icecreamMachineSpriteList = this.ThemeStrawberryCupAnimSpriteList;
            }

            // Same once-before-transform timing as the drink machine, at 0.15 s per frame.
            float timePerFrame = 0.15f;
            float animDuration = icecreamMachineSpriteList.Count * timePerFrame;
            
            if (currentTime < ingredient.TransformTimeSec - animDuration)
            {
                return icecreamMachineSpriteList[0];
            }

            int idxFrame = (int)((currentTime - (ingredient.TransformTimeSec - animDuration)) / timePerFrame) % icecreamMachineSpriteList.Count;

            //Check idx bounds.
            if(idxFrame < 0)
            {
                idxFrame = 0;
            }
            else if(idxFrame >= icecreamMachineSpriteList.Count)
            {
                idxFrame = icecreamMachineSpriteList.Count - 1;
            }
            
            return icecreamMachineSpriteList[idxFrame];
        }
        else if(positionType == OneburguerIngredientPositionType.SHAKE_MACHINE_MIX_SPOT)
        {
            // The mixer shows one fixed sprite per flavour and ignores time. Any other ingredient
            // at this spot falls through to the null return.
            if (ingredient == OneburgerIngredientType.MIXING_CHOCOLATE_SHAKE_CUP)
            {
                return ThemeChocolateCupMixingAnimSprite;
            
            }else if (ingredient == OneburgerIngredientType.MIXING_STRAWBERRY_SHAKE_CUP)
            {
                return ThemeStrawberryCupMixingAnimSprite;
            }
        }
        
        // Reached by positions with no animation, such as the hot plate, and by an unmatched mixer
        // ingredient.
        return null;
    }

    

    // The idle animation for the blender
    public Sprite GetAnimIdleSprite(OneburguerIngredientPositionType positionType)
    {
        // Only the mixer spot has an idle sprite; every other position gets the blank sprite,
        // never null.
        if (positionType == OneburguerIngredientPositionType.SHAKE_MACHINE_MIX_SPOT)
        {
            return IdleMixerSprite;
        }
        
        return GetEmptySprite();
    }

    /// <summary>
    /// Returns a static overlay for a position holding a particular ingredient. Fryers show their
    /// finished product and the hot plate shows a light, while any other position or ingredient
    /// returns null.
    /// </summary>
    public Sprite GetPositionSpecialSprite
        (OneburguerIngredientPositionType positionType,
        OneburgerIngredientType ingredientType, OneburgerStoreType store)
    {
         
        if(positionType == OneburguerIngredientPositionType.FRYER ||
           positionType == OneburguerIngredientPositionType.FRYER_V2)
        {
            // The UMBOXED types map to the fryer sprites that show the product still in the fryer.
            if(ingredientType == OneburgerIngredientType.UMBOXED_FRIES)
            {
                return this.FryerWithFriesSprite;
            }
            else if(ingredientType == OneburgerIngredientType.UMBOXED_NUGGET)
            {
                return this.FryerWithNuggetsSprite;
            }
            else if(ingredientType == OneburgerIngredientType.UMBOXED_FRIES_V2)
            {
                return this.FryerWithRusticFriesSprite;
            }
            else if(ingredientType == OneburgerIngredientType.UMBOXED_NUGGET_V2)
            {
                return this.FryerWithChickenSprite;
            }
    
        }
        else if(positionType == OneburguerIngredientPositionType.HOT_PLATE)
        {
            if(ingredientType == OneburgerIngredientType.READY_MEAT)
            {
                // In BIG_STORE, ready meat shows the blank sprite instead of the green light.
                if (store == OneburgerStoreType.BIG_STORE)
                {
                    return this.GetEmptySprite();
                }
                return this.HotPlateGreenLightSprite;
            }
            else if(ingredientType == OneburgerIngredientType.MEAT)
            {
                // Raw meat shows the red light, using the V2 sprite in BIG_STORE.
                if (store == OneburgerStoreType.BIG_STORE)
                {
                    return this.HotPlateRedLightSpriteV2;
                }

                return this.HotPlateRedLightSprite;
            }    
        }

        // A null return means no special sprite applies.
        return null;
    }


    /// <summary>
    /// Returns the shop image for an acquisition element. Most elements have one image. Fryer, hot
    /// plate, nugget and shake machine switch to the gourmet image only in BIG_STORE, while soft
    /// drink machine and table use three store tiers. Unmatched types return null.
    /// </summary>
    public Sprite GetShopPanelAcquisitionElementImage(OneBurgerAcquisitionElementType elementType, OneburgerStoreType store)
    {
        if(elementType == OneBurgerAcquisitionElementType.FRYER_MACHINE)
        {
            // Only BIG_STORE gets the gourmet fryer; LITTLE_STORE and MEDIUM_STORE share the
            // standard one.
            if (store == OneburgerStoreType.BIG_STORE)
            {
                return GourmetFryerAcquisitionElement;
            }

            return FryerAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.BACON)
        {
            return this.BaconAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.CHEESE)
        {
            return this.CheeseAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.HOT_PLATE)
        {
            if (store == OneburgerStoreType.BIG_STORE)
            {
                return GourmetHotPlateAcquisitionElement;
            }

            return this.HotPlateAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.LETTUCE)
        {
            return this.LettuceAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE)
        {
            // Three tiers: LITTLE_STORE, MEDIUM_STORE, and any other store gets the gourmet
            // machine.
            if (store == OneburgerStoreType.LITTLE_STORE) 
            {
                return SoftDrinkMachineAcquisitionElement;
            } else if (store == OneburgerStoreType.MEDIUM_STORE)
            {
                return this.ModernSoftDrinkMachineAcquisitionElement;
            } else {
                return this.GourmetSoftDrinkMachineAcquisitionElement;
            }
        }
        else if(elementType == OneBurgerAcquisitionElementType.TOMATO)
        {
            return this.TomatoAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.MUSTARD)
        {
            return this.MustardAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.KETCHUP)
        {
            return this.KetchupAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.PICTURE)
        {
            return this.PictureAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.PLANT_VASE)
        {
            return this.PlantVaseAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.SOUNDBOX)
        {
            return this.SoundBoxAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.TABLE)
        {
            // Same three-tier store rule as the soft drink machine.
            if (store == OneburgerStoreType.LITTLE_STORE) 
            {
                return this.TableAcquisitionElement;
            } else if (store == OneburgerStoreType.MEDIUM_STORE) {
                return this.ThemeTableAcquisitionElement;
            } else {
                return this.GourmetTableAcquisitionElement;
            }
        }
        else if(elementType == OneBurgerAcquisitionElementType.NUGGET)
        {
            if (store == OneburgerStoreType.BIG_STORE)
            {
                return GourmetNuggetAcquisitionElement;
            }

            return this.NuggetAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.TV)
        {
            return this.TVAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.LAMPS)
        {
            return this.LampsAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.SCONCE)
        {
            return this.SconseAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.WALLPAPER)
        {
            return this.WallpaperAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.SAUSAGE)
        {
            return this.SausageAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.MEAT)
        {
            return this.MeatAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.BREAD)
        {
            return this.BreadAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.SHAKE_MACHINE)
        {
            if (store == OneburgerStoreType.BIG_STORE)
            {
                return GourmetShakeMachineAcquisitionElement;
            }

            return this.ShakeMachineAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.PICKLES)
        {
            return this.PicklesAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.ONION)
        {
            return this.OnionAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.JAMON)
        {
            return this.JamonAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.BLUECHEESE)
        {
            return this.BluecheeseAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.WOOD_PILARS)
        {
            return this.WoodPilarsAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.BLACKBOARDS)
        {
            return this.BlackboarsAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.PENDANT_LIGHTS)
        {
            return this.PendantLightAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.SHELF)
        {
            return ShelfAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.SAUCE_MACHINE)
        {
            return this.SauceMachineAcquisitionElement;
        }
        else if(elementType == OneBurgerAcquisitionElementType.MAYONAISE)
        {
            return this.MayonnaiseAcquisitionElement;
        }

        // Element types not listed return null.
        return null;
    }

    /// <summary>
    /// The product argument is not read, so every product gets CoinPack, including the null passed
    /// by GetQuestTexture.
    /// </summary>
    public Sprite GetShopPanelIapProductImage(OneburgerIapPurchasableItemType product)
    {
        
        return this.CoinPack;
    }

    public Sprite GetShopPanelAcquisitionUpgradeImage(OneburgerAcquisitionUpgradeType upgradeType)
    {
        // Only PROFIT and SPEED have images; any other upgrade type returns null.
        switch (upgradeType)
        {
            case OneburgerAcquisitionUpgradeType.PROFIT:
                return ProfitAcquisition;

            case OneburgerAcquisitionUpgradeType.SPEED:
                return SpeedAcquisition;

            default:
                return null;
        }
    }

    /// <summary>
    /// Store ids start at 1. With 3 store sprites, id 3 returns index 2, while id 0 or id 4 returns
    /// null.
    /// </summary>
    public Sprite GetStoreSprite(int storeId)
    {
        // The check rejects ids below 1 or above the array length before the id is shifted to a
        // zero-based index.
        if (storeId < 1 || StoreSprites.Length < storeId)
        {
            return null;
        }

        return StoreSprites[storeId - 1];
    }

    /// <summary>
    /// Picks between the on and off images for the trash mode button.
    /// </summary>
    public Sprite GetTrashModeButtonSprite(bool enabled)
    {
        if (enabled)
        {
            return TrashModeOn;
        }

        return TrashModeOff;
    }

    public Sprite GetShopButtonSprite()
    {
        return ShopBtn;
    }

    /// <summary>
    /// Picks a quest image from the quest type. Acquisition and upgrade quests reuse the shop
    /// element images for the quest's store. Store quests use the store sprite, and delivery quests
    /// share one order image. Any other type gets the coin pack.
    /// </summary>
    public Sprite GetQuestTexture(OneburgerQuest quest)
    {
        if (quest.questType == OneburgerQuestType.BUY_ACQUISITION)
        {
            return GetShopPanelAcquisitionElementImage(quest.acquisitionElement.AcquisitionElementType, quest.questStore);
        } else if (quest.questType == OneburgerQuestType.BUY_UPGRADE)
        {
            // Upgrade quests show the element the upgrade depends on, looked up through its
            // AcquisitionDependence.
            return GetShopPanelAcquisitionElementImage(quest.upgradeElement.AcquisitionDependence.AcquisitionElementType, quest.questStore);
        } else if (quest.questType == OneburgerQuestType.BUY_STORE)
        {
            // A store id outside the StoreSprites range yields null here.
            return GetStoreSprite(quest.questStore.StoreId);
        } else if (quest.questType == OneburgerQuestType.DELIVERY_ORDER 
                || quest.questType == OneburgerQuestType.DELIVERY_ORDER_DRINK 
                || quest.questType == OneburgerQuestType.DELIVERY_ORDER_SIDE) {
            return QuestOrderImg;
        }

        // Fallback for other quest types. It passes null, which GetShopPanelIapProductImage
        // ignores, so the result is always CoinPack.
        return GetShopPanelIapProductImage(null);
    }

    public Sprite GetQuestButtonSprite()
    {
        return QuestBtn;
    }

    public Sprite GetTransformTipSprite()
    {
        return TipMessage;
    }

    public Sprite GetBonusTargetSprite()
    {
        return BonusTargetMessage;
    }

}
