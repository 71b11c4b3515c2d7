/*
 * Checks a pizza placed on this counter against the builder's open orders. It removes the first
 * order whose ingredients match, then clears the counter with a sound half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SellCounter : Counter
{
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private OrderBuilder builder;
    public override void PlaceObject(PizzaObject pizza)
    {
        Debug.Log("PlacedObject");
        bool filled = false;
        
        base.PlaceObject(pizza);

        foreach (Order order in builder.orders)
        {
            // If the pizza has no ingredients, this loop never runs, so the pizza counts as
            // incorrect.
            for (int i = 0; i < pizza.pizza.ingredients.Count; i++)
            {
                // A match needs equal counts and every required name among the pizza's ingredient
                // names. For example, required cheese and ham matches a cheese-and-ham pizza but
                // not cheese, ham and olive.
                if (order.requiredIngredients.Count == pizza.pizza.ingredients.Count
                    && order.requiredIngredients.TrueForAll(name => pizza.pizza.ingredients.Exists(ing => ing.name == name)))
                {
                    CorrectPizza(pizza, order);
                    filled = true;
                    break;
                }
            }

            // Leaving here stops the foreach right after CorrectPizza has removed an entry from
            // the orders list, so one pizza fills at most one order.
            if (filled)
            {
                break;
            }
            
        }

        if (!filled)
        {
            IncorrectPizza(pizza);
        }

        StartCoroutine(TimerToRemove());

    }

    public void CorrectPizza(PizzaObject pizza, Order order)
    {

        //Destroy the object its holding
        Destroy(order.holder);
        order.requiredIngredients.Clear();
        builder.orders.Remove(order);
    }

    public void IncorrectPizza(PizzaObject pizza)
    {
    }

    public override void RemoveObject()
    {
        Destroy(objectOnCounter);
        audioSource.Play();
        base.RemoveObject();
    }

    public IEnumerator TimerToRemove()
    {
        yield return new WaitForSeconds(0.5f);
        Debug.Log("Removing");
        RemoveObject();
    }
}
