/*
 * Checks the kitchen through its console output, which the constructor captures in a StringWriter.
 * xUnit makes a new instance for each test, so Build runs again, and its scene load first empties
 * the shared static scene. One test runs a whole shift and the closing scene switch. The other
 * sells pizzas against two new orders.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the stand-in's scene is static.
public class KitchenTests
{
    private readonly System.IO.StringWriter shown = new();

    public KitchenTests()
    {
        System.Console.SetOut(shown);
        Kitchen.Build();
    }

    [Fact]
    public void ShiftRunsToTenPmWithOrdersOfDistinctIngredientsThenSwitchesScene()
    {
        // 3 + 2 + 150 = 155 simulated seconds against Build's 5 hours of 30 seconds.
        Engine.Run(3);
        Assert.True(GameManager.instance.IsPaused);
        Engine.Run(2);
        Assert.False(GameManager.instance.IsPaused);
        Engine.Run(150);
        Assert.True(GameManager.instance.IsPaused);
        string[] lines = shown.ToString().Split('\n');
        // Skips the first line, Build's Kitchen load, and drops the Order texts. The trailing bar
        // comes from the empty piece after the final newline.
        Assert.Equal("Sign: Ready?|Sign: Get Set...|Sign: Go!|Sign: |Hour: 6 PM|Hour: 7 PM|Hour: 8 PM|Hour: 9 PM|Hour: 10 PM|Sign: Time Is Up!|",
            string.Join("|", lines.Skip(1).Where(l => !l.StartsWith("Order"))));
        OrderBuilder builder = Object.FindObjectOfType<OrderBuilder>();
        Assert.Equal(6, builder.orders.Count);
        // This matches only when each order's two ingredients differ, because the logged text
        // joins the list as it was built.
        Assert.All(builder.orders, o => Assert.Contains("Order: " + string.Join(", ", o.requiredIngredients.Distinct().Take(2)), lines));
        Assert.Null(IngredientManager.Instance.GetRandomIngredientName(new[] { "Cheese", "Tomato", "Ham", "Mushroom" }));
        Assert.Contains("Error: ", shown.ToString());
        new SceneSwitch().OnStateEnter(null, new AnimatorStateInfo(), 0);
        Assert.EndsWith("Loading scene Dining Room\n", shown.ToString());
    }

    [Fact]
    public void PizzaFillsTheFirstOrderNeedingExactlyItsToppings()
    {
        OrderBuilder builder = Object.FindObjectOfType<OrderBuilder>();
        builder.BuildNewOrder();
        builder.BuildNewOrder();
        Order first = builder.orders[0], second = builder.orders[1];
        Kitchen.Sell(first.requiredIngredients[0]);
        Assert.Equal(new[] { first, second }, builder.orders);
        Kitchen.Sell(string.Join("+", first.requiredIngredients));
        Assert.Equal(new[] { second }, builder.orders);
        // The stub searches only the holder itself.
        Assert.Null(first.holder.GetComponentInChildren<UnityEngine.UI.Text>());
        Assert.Null(Object.FindObjectOfType<PizzaObject>());
        // The AudioSource takes its GameObject's name, Counter.
        Assert.Contains("Counter plays its sound", shown.ToString());
    }
}
