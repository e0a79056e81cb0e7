/*
 * Narrows targetSelector.results by tag and layer. CullResult drops null entries, removes results
 * whose tag contains any except tag, and keeps only those whose tag contains an expect tag. It
 * then removes results on an except layer and keeps only those on an expect layer. An empty tag
 * list or a layer mask left at 0 skips its pass.
 */
using UnityEngine;
using System.Collections.Generic;
using ExtensityMethodLibrary;

public class SelectorTagAndLayerCondition : SelectorCondition
{
    public LayerMask exceptLayers;
    public LayerMask expectLayers;
    public List<string> exceptTags = new List<string>();
    public List<string> expectTags = new List<string>();

    public override void Reset()
    {
        base.Reset();
    }

    [ContextMenu("Cull Result")]
    public override void CullResult()
    {
        if (null == targetSelector)
        {
            return;
        }

        ExtensityMethod.ClearNullItem(ref targetSelector.results);

        for (int i = 0; i < exceptTags.Count; i++)
        {
            CullObjectByExceptTag(exceptTags[i]);
        }
        if (expectTags.Count > 0)
        {
            CullObjectByExpectTag(expectTags);
        }
        // A value of 0 is an empty mask; an expect pass against it would remove every result, so
        // both layer passes are skipped at 0.
        if (exceptLayers.value != 0)
        {
            CullObjectByExceptLayer(exceptLayers);
        }
        if (expectLayers.value != 0)
        {
            CullObjectByExpectLayer(expectLayers);
        }
    }

    private void CullObjectByExceptTag(string exceptTag)
    {
        if (!string.IsNullOrEmpty(exceptTag))
        {
            for (int i = 0; i < targetSelector.results.Count; i++)
            {
                // Tags match by substring, so the except tag "Car" also removes objects tagged
                // "PlayerCar"; empty tags are skipped because they would match every result.
                if (targetSelector.results[i].tag.Contains(exceptTag))
                {
                    targetSelector.results.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    private void CullObjectByExpectTag(List<string> expectTags)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            bool isExcept = true;
            for (int j = 0; j < expectTags.Count; j++)
            {
                if (targetSelector.results[i].tag.Contains(expectTags[j]))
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

    private void CullObjectByExceptLayer(LayerMask exceptLayer)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            if (IsInLayerMask(targetSelector.results[i].gameObject, exceptLayer))
            {
                targetSelector.results.RemoveAt(i);
                i--;
            }
        }
    }

    private void CullObjectByExpectLayer(LayerMask expectLayer)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            if (!IsInLayerMask(targetSelector.results[i].gameObject, expectLayer))
            {
                targetSelector.results.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// 判断一个物体是否在layerMask中
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="layerMask"></param>
    /// <returns></returns>
    public bool IsInLayerMask(GameObject obj, LayerMask layerMask)
    {
        // Example: an object on layer 8 gives 1 << 8 = 256; a mask for layers 8 and 9 has value
        // 768, and 768 & 256 = 256, so the object is in the mask.
        int objInsideLayerMask = 1 << obj.layer;
        return (layerMask.value & objInsideLayerMask) > 0;
    }
}
