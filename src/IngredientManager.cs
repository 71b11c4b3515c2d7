/*
 * Holds an ingredient array set on the component and exposes the most recently awakened instance
 * through a static property. Name lookups return the first match or null, and random picks keep
 * drawing indexes until a name outside the exclude list comes up.
 */
using UnityEngine;

public class IngredientManager : MonoBehaviour
{
    private static IngredientManager _instance;

    public Ingredient[] ingredients;
    public static IngredientManager Instance
    {
        get
        {
            return _instance;
        }
        private set
        {
            _instance = value;
        }
    }

    public void Awake()
    {
        // With several components, the last one to run Awake becomes the shared Instance.
        Instance = this;
    }

    public Ingredient GetIngredientByName(string name)
    {
        for(int i = 0; i < ingredients.Length; i++)
        {
            if (ingredients[i].name == name)
            {
                return ingredients[i];
            }
        }
        return null;
    }

    public string GetRandomIngredientName(string[] exclude = null)
    {
        // True only when every ingredient name is excluded; the loop then draws once and falls
        // through to the error and null.
        bool noneLeft = exclude != null && System.Array.TrueForAll(ingredients, ing => System.Array.IndexOf(exclude, ing.name) >= 0);
        do
        {
            int randomIndex = Random.Range(0, ingredients.Length);
            Ingredient ingredient = ingredients[randomIndex];

            if (exclude != null)
            {
                // Find returns null when no excluded entry equals this name, so the pick is
                // allowed.
                if (System.Array.Find<string>(exclude, x => x.Equals(ingredient.name)) == null)
                {
                    return ingredient.name;
                }
            }
            else
            {
                return ingredient.name;
            }

        }
        while (!noneLeft);

        Debug.LogError("GetRandomIngredientName(string[] exclude) >> couldn't find an ingredient!");
        return null;
    }
}
