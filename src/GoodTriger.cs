using System.Collections.Generic;
using UnityEngine;

//the truck bed: counts the goods in it
public class GoodTriger : MonoBehaviour
{
    public int totleGoods;
    public List<Transform> goods = new List<Transform>();

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Goods" && !goods.Contains(other.transform))
        {
            goods.Add(other.transform);
            FreshGoods();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (goods.Remove(other.transform))
        {
            FreshGoods();
        }
    }

    private void FreshGoods()
    {
        totleGoods = goods.Count;
        NotificationCenter.DefaultCenter.PostNotification(this, "GoodChange");
    }

    //the goods leave the truck with no loss counted
    public void FenLi()
    {
        goods.Clear();
    }
}
