/*
 * Static helpers that change or test the alpha of UI Image and Text colours, and ignore null
 * components.
 */
using UnityEngine;
using UnityEngine.UI;

public class OneburgerUtil
{

    public static void ChangeImageAlpha(Image img, float alpha)
    {
        if (img == null)
        {
            return;
        }
        // Color is a struct and the color property returns a copy, so the copy is changed and then
        // assigned back.
        Color _alphaColor = img.color;
        _alphaColor.a = alpha;
        img.color = _alphaColor;
    }

    public static bool AlphaLessThen(Image img, float alpha)
    {
        // A missing image counts as below any threshold.
        if (img == null)
        {
            return true;
        }
        // The test is strictly less than: alpha 0.5 against 0.5 gives false.
        if (img.color.a < alpha)
        {
            return true;
        }
        return false;
    }

    public static void ChangeTextAlpha(Text text, float alpha)
    {
        if (text == null)
        {
            return;
        }
        Color _alphaColor = text.color;
        _alphaColor.a = alpha;
        text.color = _alphaColor;
    }

}
