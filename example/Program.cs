using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Kitchen.Build();
Engine.Run(30);
foreach (string pizza in args)
{
    Kitchen.Sell(pizza);
}
Engine.Run(130);
new SceneSwitch().OnStateEnter(null, new AnimatorStateInfo(), 0);

public static class Kitchen
{
    public static void Build()
    {
        // Loading a scene comes first because it empties the scene list. Any components from an
        // earlier build are gone before these are added.
        SceneManager.LoadSceneAsync("Kitchen");
        GameObject kitchen = new GameObject("Kitchen");
        kitchen.AddComponent<GameManager>();
        kitchen.AddComponent<IngredientManager>().ingredients = System.Array.ConvertAll(
            new[] { "Cheese", "Tomato", "Ham", "Mushroom" }, name => new Ingredient { name = name });
        OrderBuilder builder = kitchen.AddComponent<OrderBuilder>();
        Timer timer = kitchen.AddComponent<Timer>();
        // A misspelled field name makes GetField return null, and SetValue then throws a
        // NullReferenceException.
        Set(timer, "secondsInHour", 30f);
        Set(timer, "hours", 5);
        Set(timer, "clockmovement", kitchen.AddComponent<Image>());
        Set(timer, "hourDisplay", new GameObject("Hour").AddComponent<Text>());
        Set(timer, "timeIsUpSign", new GameObject("Sign").AddComponent<Text>().gameObject);
        Set(timer, "orderBuilder", builder);
        SellCounter counter = new GameObject("Counter").AddComponent<SellCounter>();
        // AddComponent copies the GameObject name, so this source is named Counter in the log.
        Set(counter, "audioSource", counter.gameObject.AddComponent<AudioSource>());
        Set(counter, "builder", builder);
        Set(kitchen.AddComponent<LoadSceneAsync>(), "sceneName", "Dining Room");
    }

    public static void Sell(string toppings)
    {
        PizzaObject pizza = new GameObject("Pizza").AddComponent<PizzaObject>();
        // For example, "Cheese+Ham" gives two names, and an empty argument gives one empty name.
        foreach (string name in toppings.Split('+'))
        {
            Ingredient ingredient = IngredientManager.Instance.GetIngredientByName(name);
            // A name with no match is logged and skipped, so the pizza can carry fewer toppings
            // than were asked for.
            if (ingredient == null)
            {
                Debug.Log(name + " is no ingredient of the kitchen");
                continue;
            }
            pizza.pizza.ingredients.Add(ingredient);
        }
        Object.FindObjectOfType<SellCounter>().PlaceObject(pizza);
        // One second is 50 frames of 0.02 s, and they run before the order count is read.
        Engine.Run(1);
        Debug.Log(Object.FindObjectOfType<OrderBuilder>().orders.Count + " orders left");
    }

    /// <summary>
    /// Only private instance fields declared on the target's own runtime type are found, not those
    /// of base classes.
    /// </summary>
    private static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
