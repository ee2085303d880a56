/// <summary>
/// Holds a changeable ingredient type that can advance one step along its NextIngredientType chain
/// or be set directly to any type.
/// </summary>
public class OneburguerIngredient
{
    private OneburgerIngredientType IngredientType;

    public OneburguerIngredient(OneburgerIngredientType ingredientType)
    {
        IngredientType = ingredientType;
    }

    public void TransformToNextIngredient()
    {
        if (IngredientType.NextIngredientType == null)
        {
            return;
        }

        // A null next type, or a type whose next is itself, leaves the type unchanged, so the end
        // of the chain is stable.
        if (IngredientType == IngredientType.NextIngredientType)
        {
            return;
        }

        IngredientType = IngredientType.NextIngredientType;
    }

    public OneburgerIngredientType GetIngredientType()
    {
        return IngredientType;
    }

    public void TransformToDefinedIngredient(OneburgerIngredientType newType)
    {
        IngredientType = newType;
    }
}
