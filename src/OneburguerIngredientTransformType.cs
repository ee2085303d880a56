using UnityEngine;

/**
 * 
 * Available transforms, need to add more according to personal needs
 * 
 */

public enum OneburguerIngredientTransformType
{
    /// <summary>
    /// DONT_CHANGE is 0, so an unset transform leaves the ingredient as it is. Appending new kinds
    /// keeps existing int values.
    /// </summary>
    DONT_CHANGE, // no transformation needed, example: sauce and cheese!
    INSTANT, // click and transform, example: raw burger to cooked
    TIME, //in game transformation of time, example: fry potatoes
    ACTION_REQUIRED, //need action to transform, example: fill the coffe glass
	ACTION_TIME, // need action and time, example: grill, cook burger or sides
	COMBINE // combine two or three ingredients to make one
}
