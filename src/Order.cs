/*
 * A customer order made of the required ingredient names and the GameObject that shows them.
 */
using System.Collections.Generic;
using UnityEngine;

public class Order
{
    public List<string> requiredIngredients = new List<string>();
    public GameObject holder;
}
