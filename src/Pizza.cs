/*
 * Plain data: the ingredients one pizza carries.
 */
using System.Collections.Generic;

public class Pizza
{
    public List<Ingredient> ingredients = new List<Ingredient>();
}
