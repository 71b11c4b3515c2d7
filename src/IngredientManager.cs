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
        bool done = exclude != null && System.Array.TrueForAll(ingredients, ing => System.Array.IndexOf(exclude, ing.name) >= 0);
        do
        {
            int rI = Random.Range(0, ingredients.Length);
            Ingredient temp = ingredients[rI];

            if (exclude != null)
            {
                if (System.Array.Find<string>(exclude, x => x.Equals(temp.name)) == null)
                {
                    return temp.name;
                }
            }
            else
            {
                return temp.name;
            }

        }
        while (!done);

        Debug.LogError("GetRandomIngredientName(string[] exclude) >> couldn't find an ingredient!");
        return null;
    }
}
