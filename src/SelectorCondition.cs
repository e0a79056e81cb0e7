using UnityEngine;

//the base of the selector's conditions
public class SelectorCondition : MonoBehaviour
{
    public GameObjectSelector targetSelector;

    //the editor calls it when the component is added
    public virtual void Reset()
    {
        targetSelector = GetComponent<GameObjectSelector>();
    }

    public virtual void CullResult()
    {
    }
}
