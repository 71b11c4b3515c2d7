/*
 * Remembers the GameObject of the last pizza placed on it, and removing clears it; both methods
 * are virtual.
 */
using UnityEngine;

public class Counter : MonoBehaviour
{
    protected GameObject objectOnCounter;

    public virtual void PlaceObject(PizzaObject pizza)
    {
        objectOnCounter = pizza.gameObject;
    }

    public virtual void RemoveObject()
    {
        objectOnCounter = null;
    }
}
