/*
 * Narrows targetSelector.results, treated as Renderer components, by the materials they use and by
 * one texture property of those materials. CullResult drops null entries and runs one removal pass
 * per except material, then a pass keeping any renderer that uses an expect material. It repeats
 * both steps for textures read through texturePropertyName, and each pass sees only what earlier
 * passes left. The context-menu helpers append the selected materials or textures to the matching
 * list.
 */
using System;
using System.Collections.Generic;
using ExtensityMethodLibrary;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// It is much better to use the keyword as targetTypeName's value on the screen of Selector! for instance('Renderer')
/// </summary>
public class SelectorRendererCondition : SelectorCondition
{
    public List<Material> exceptMaterials = new List<Material>();
    public List<Material> expectMaterials = new List<Material>();
    public List<Texture> exceptTextures = new List<Texture>();
    public List<Texture> expectTextures = new List<Texture>();
    /// <summary>
    /// find by the renderer's sharedMaterial's texture's propertyName
    /// </summary>
    public string texturePropertyName = "_MainTex";

    public override void Reset()
    {
        base.Reset();
        // The as Renderer casts in the passes below rely on results being Renderers; a result of
        // any other type casts to null.
        targetSelector.targetTypeName = "Renderer";
    }

    [ContextMenu("Cull Result")]
    public override void CullResult()
    {
        if (null == targetSelector)
        {
            return;
        }

        ExtensityMethod.ClearNullItem(ref targetSelector.results);

        // Material filters run before texture filters; every pass only removes entries based on
        // that entry alone, so the order changes the work done but not the final set.
        for (int i = 0; i < exceptMaterials.Count; i++)
        {
            CullObjectByExceptMaterial(exceptMaterials[i]);
        }
        if (expectMaterials.Count>0)
        {
            CullObjectByExpectMaterial(expectMaterials);
        }

        for (int i = 0; i < exceptTextures.Count; i++)
        {
            CullObjectByExceptTexture(texturePropertyName, exceptTextures[i]);
        }
        if (expectTextures.Count > 0)
        {
            CullObjectByExpectTexture(texturePropertyName, expectTextures);
        }
    }

    private void CullObjectByExceptMaterial(Material exceptMaterial)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            // Each pass walks by index and steps i back after RemoveAt so that no entry is
            // skipped.
            Renderer renderer = targetSelector.results[i] as Renderer;

            if (ContainTargetMaterial(renderer, exceptMaterial))
            {
                targetSelector.results.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// A renderer survives if any of its material slots holds any listed material, e.g. the list
    /// {M1, M2} keeps a renderer with slots [M3, M2].
    /// </summary>
    private void CullObjectByExpectMaterial(List<Material> expectMaterialList)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            Renderer renderer = targetSelector.results[i] as Renderer;
            bool isExcept = true;
            for (int j = 0; j < expectMaterialList.Count; j++)
            {
                if (ContainTargetMaterial(renderer, expectMaterialList[j]))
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

    /// <summary>
    /// Compares each shared material slot using Unity object equality and stops at the first match,
    /// so a null targetMaterial matches an empty slot.
    /// </summary>
    public bool ContainTargetMaterial(Renderer targetRenderer, Material targetMaterial)
    {
        bool isExsited = false;
        for (int i = 0; i < targetRenderer.sharedMaterials.Length; i++)
        {
            if (targetRenderer.sharedMaterials[i] == targetMaterial)
            {
                isExsited = true;
                break;
            }
        }
        return isExsited;
    }

    private void CullObjectByExceptTexture(string targetPropertyName, Texture exceptTexture)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            Renderer renderer = targetSelector.results[i] as Renderer;

            if (ContainTargetTexture(renderer, targetPropertyName, exceptTexture))
            {
                targetSelector.results.RemoveAt(i);
                i--;
            }
        }
    }

    private void CullObjectByExpectTexture(string targetPropertyName, List<Texture> expectTextureList)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            Renderer renderer = targetSelector.results[i] as Renderer;
            bool isExcept = true;

            for (int j = 0; j < expectTextureList.Count; j++)
            {
                if (ContainTargetTexture(renderer, targetPropertyName, expectTextureList[j]))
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

    public bool ContainTargetTexture(Renderer targetRenderer, string propertyName, Texture targetTexture)
    {
        bool isExsited = false;
        for (int i = 0; i < targetRenderer.sharedMaterials.Length; i++)
        {
            // Empty slots are skipped here because calling GetTexture on a missing material would
            // throw.
            if (null==targetRenderer.sharedMaterials[i])
            {
                continue;
            }
            // Example: with propertyName "_MainTex" and slots [A using texture T, B using texture
            // U], the target U matches on the second slot.
            if (targetRenderer.sharedMaterials[i].GetTexture(propertyName) == targetTexture)
            {
                isExsited = true;
                break;
            }
        }
        return isExsited;
    }

    [ContextMenu("AddMaterialToExceptList")]
    public void AddMaterialToExceptList()
    {
        // AddRange keeps duplicates; a material listed twice in exceptMaterials just gets a second
        // pass that has no further effect.
        exceptMaterials.AddRange(GameObjectSelector.GetSelectedTypeObject<Material>());
    }

    [ContextMenu("AddMaterialToExpectList")]
    public void AddMaterialToExpectList()
    {
        expectMaterials.AddRange(GameObjectSelector.GetSelectedTypeObject<Material>());
    }

    [ContextMenu("AddTextureToExceptList")]
    public void AddTextureToExceptList()
    {
        exceptTextures.AddRange(GameObjectSelector.GetSelectedTypeObject<Texture>());
    }

    [ContextMenu("AddTextureToExpectList")]
    public void AddTextureToExpectList()
    {
        expectTextures.AddRange(GameObjectSelector.GetSelectedTypeObject<Texture>());
    }
}
