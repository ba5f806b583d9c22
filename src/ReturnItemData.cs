/*
 * Answers item queries for the GUI by pushing an item name and type into the CurCollect component
 * on the main camera and reading a value back. The component is fetched lazily and cached. Every
 * public method sets the name and type first and reads second, so the returned value comes from
 * the CurCollect state just updated with that item.
 */
using UnityEngine;

public class ReturnItemData : MonoBehaviour {

    /// <summary>
    /// Cached on first use; if the main camera has no CurCollect, it stays null and the call then
    /// fails inside SetCuCollect.
    /// </summary>
    private CurCollect curent;

    private void SetCuCollect(string nameOfitem, string type)
    {
        curent.SetComponentValuesForGUI(nameOfitem, type);
    }

    public CurCollect ReturnData(string  prefabName,
                                  string nameOfitem,
                                  string type)
    {
        if (curent == null)
        {
            curent = Camera.main.GetComponent<CurCollect>();
        }

        SetCuCollect(nameOfitem,type);

        return curent;

    }

    public bool ReturnCanUseShield(string prefabName,
                                  string nameOfItem,
                                  string type)
    {
        if (curent == null)
        {
            curent = Camera.main.GetComponent<CurCollect>();
        }

        SetCuCollect(nameOfItem, type);

        bool canUse = true;
        
        // The initial true is overwritten here, so the result comes only from CurCollect.
        canUse = curent.GetCanUseShield();

            
         return canUse;

    }

    public int ReturnPrice(string prefabName,
                                  string nameOfItem,
                                  string type)
    {
        if (curent == null)
        {
            curent = Camera.main.GetComponent<CurCollect>();
        }

        SetCuCollect(nameOfItem, type);

        int price = 0;

        price = curent.GetPrice();

        return price;
    }

    public int ReturnQuantityOf(string prefabName,
                                  string nameOfItem,
                                  string type)
    {
        if (curent == null)
        {
            curent = Camera.main.GetComponent<CurCollect>();
        }

        SetCuCollect(nameOfItem, type);

        int quantityOf = 0;

        quantityOf = curent.GetQuantityOf();

        return quantityOf;
    }
    
}
