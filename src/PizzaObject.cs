/*
 * Attaches a new Pizza to a GameObject.
 */
using UnityEngine;

public class PizzaObject : MonoBehaviour
{
    public Pizza pizza = new Pizza();
}
