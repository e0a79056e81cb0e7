using System.Collections.Generic;
using UnityEngine;

public class InGameMission : MonoBehaviour
{
    public LevelData levelData;
    public List<Transform> targets = new List<Transform>();
    public List<Transform> otherTargets = new List<Transform>();

    public void InitData(LevelData data)
    {
        levelData = data;
    }

    //the nearest active target, or null
    public Transform GetNearestTarget(Transform from, bool other)
    {
        Transform nearest = null;
        foreach (Transform target in other ? otherTargets : targets)
        {
            if (target.gameObject.activeInHierarchy && (nearest == null || (target.position - from.position).magnitude < (nearest.position - from.position).magnitude))
            {
                nearest = target;
            }
        }
        return nearest;
    }
}
