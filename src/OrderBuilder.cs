/*
 * Builds orders of ingredientsPerOrder names each. Each order is shown as a Text on a new Order
 * GameObject and appended to the public list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OrderBuilder : MonoBehaviour
{
    [SerializeField]
    private int ingredientsPerOrder = 2;

    public List<Order> orders = new List<Order>();

    public void BuildNewOrder()
    {
        Order order = new Order();
        for (int i = 0; i < ingredientsPerOrder; i++)
        {
            // Each pick is passed the names chosen so far, e.g. ["Cheese"] for the second of two.
            order.requiredIngredients.Add(IngredientManager.Instance.GetRandomIngredientName(order.requiredIngredients.ToArray()));
        }

        order.holder = new GameObject("Order");
        order.holder.AddComponent<Text>().text = string.Join(", ", order.requiredIngredients);
        orders.Add(order);
    }
}
