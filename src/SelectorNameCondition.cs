/*
 * Narrows targetSelector.results by object names. CullResult first drops null entries. It then
 * keeps only results whose parent name contains a parent keyword, removes those whose own name
 * contains any except word, and finally keeps only those whose name contains at least one expect
 * word, with each pass working on what the previous one left. The two context-menu helpers fill
 * the except and expect lists from the names of the currently selected objects.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ExtensityMethodLibrary;

public class SelectorNameCondition : SelectorCondition
{
    /// <summary>
    /// Results without a parent are never removed by the parent keyword pass.
    /// </summary>
    public List<string> parentKeyWords = new List<string>();
    public List<string> selfExceptWords = new List<string>();
    public List<string> selfExpectWords = new List<string>();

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

        // Clearing null entries first lets the passes read name and transform without hitting
        // empty slots.
        ExtensityMethod.ClearNullItem(ref targetSelector.results);

        if (parentKeyWords.Count > 0)
        {
            CullObjectByParentName(parentKeyWords);
        }
        for (int i = 0; i < selfExceptWords.Count; i++)
        {
            CullObjectByExceptSelfName(selfExceptWords[i]);
        }
        if (selfExpectWords.Count > 0)
        {
            CullObjectByExpectSelfName(selfExpectWords);
        }
    }

    private void CullObjectByExceptSelfName(string exceptWord)
    {
        // Empty words are skipped because every name contains the empty string, so a single empty
        // word would remove all results.
        if (!String.IsNullOrEmpty(exceptWord))
        {
            for (int i = 0; i < targetSelector.results.Count; i++)
            {
                if (targetSelector.results[i].name.Contains(exceptWord))
                {
                    targetSelector.results.RemoveAt(i);
                    // Stepping i back rechecks the element that RemoveAt shifted into this index.
                    i--;
                }
            }
        }
    }

    private void CullObjectByParentName(List<string> parentWords)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            if (targetSelector.results[i].transform.parent != null)
            {
                bool isExcept = true;
                for (int j = 0; j < parentWords.Count; j++)
                {
                    if (targetSelector.results[i].transform.parent.name.Contains(parentWords[j]))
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
    }

    private void CullObjectByExpectSelfName(List<string> expectWords)
    {
        for (int i = 0; i < targetSelector.results.Count; i++)
        {
            bool isExcept = true;
            for (int j = 0; j < expectWords.Count; j++)
            {
                // Matching is a case-sensitive substring test, e.g. the words "Wheel" and "Door"
                // keep "FrontWheel" but drop "wheel_01" and "Hood".
                if (targetSelector.results[i].name.Contains(expectWords[j]))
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

    [ContextMenu("AddNameToExceptList")]
    public void AddNameToExceptList()
    {
        List<UnityEngine.Object> objs = GameObjectSelector.GetSelectedTypeObject<UnityEngine.Object>();
        for (int i = 0; i < objs.Count; i++)
        {
            // Duplicate names are skipped, so running the command again leaves the list unchanged.
            if (!selfExceptWords.Contains(objs[i].name))
            {
                selfExceptWords.Add(objs[i].name);
            }
        }
    }

    [ContextMenu("AddNameToExpectList")]
    public void AddNameToExpectList()
    {
        List<UnityEngine.Object> objs = GameObjectSelector.GetSelectedTypeObject<UnityEngine.Object>();
        for (int i = 0; i < objs.Count; i++)
        {
            if (!selfExpectWords.Contains(objs[i].name))
            {
                selfExpectWords.Add(objs[i].name);
            }
        }
    }
}
