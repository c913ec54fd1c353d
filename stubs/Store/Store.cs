// Stand-in for the store's billing (not its code). It receives the shop's "getProducts" request
// and answers that nothing is paid: no product is ever delivered by it. Only the host (a test's own
// call) may set SHOPPING.purchased_product, as the store's purchase callback would.
using UnityEngine;

public class Store : MonoBehaviour
{
    /// <summary>How many times the shop asked for its products.</summary>
    public int productsRequested;

    void getProducts()
    {
        productsRequested++;
        Debug.Log("Store: products requested; nothing purchased");
    }
}
