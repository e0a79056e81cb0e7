/*
 * Narrows targetSelector.results, treated as UI Text components, by font. It runs one removal pass
 * per font in exceptFonts, then a pass keeping only texts whose font is in expectFonts. Reset
 * points the selector at the "Text" type name, and the two context-menu commands append the
 * currently selected Font assets to the except or expect list.
 */
using UnityEngine;
using System.Collections.Generic;
using ExtensityMethodLibrary;
using UnityEngine.UI;

public class SelectorTextCondition : SelectorCondition {

    public List<Font> exceptFonts = new List<Font>();
    public List<Font> expectFonts = new List<Font>();

    public override void Reset()
    {
        base.Reset();
        targetSelector.targetTypeName = "Text";
    }

    [ContextMenu("Cull Result")]
    public override void CullResult()
    {
        if (null == targetSelector)
        {
            return;
        }

        ExtensityMethod.ClearNullItem(ref targetSelector.results);

        for (int i = 0; i < exceptFonts.Count; i++)
        {
            CullObjectByExceptFont(exceptFonts[i]);
        }
        if (expectFonts.Count > 0)
        {
            CullObjectByExpectFont(expectFonts);
        }
    }

    private void CullObjectByExceptFont(Font exceptFont)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            // Results must be Text components here; any other type casts to null and its font
            // cannot be read.
            Text text = targetSelector.results[i] as Text;

            if (text.font == exceptFont)
            {
                targetSelector.results.RemoveAt(i);
                i--;
            }
        }
    }

    private void CullObjectByExpectFont(List<Font> expectFontList)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            Text text = targetSelector.results[i] as Text;
            bool isExcept = true;
            for (int j = 0; j < expectFontList.Count; j++)
            {
                // Fonts compare by reference, so a text survives only when its font is one of the
                // listed assets.
                if (text.font == expectFontList[j])
                {
                    isExcept = false;
                    break;
                }
            }
            if (isExcept)
            {
                targetSelector.results.RemoveAt(i);
                i--;
            }
        }
    }

    [ContextMenu("AddToExceptSpriteList")]
    public void AddToExceptSpriteList()
    {
        exceptFonts.AddRange(GameObjectSelector.GetSelectedTypeObject<Font>());
    }

    [ContextMenu("AddToExpectSpriteList")]
    public void AddToExpectSpriteList()
    {
        expectFonts.AddRange(GameObjectSelector.GetSelectedTypeObject<Font>());
    }
}
