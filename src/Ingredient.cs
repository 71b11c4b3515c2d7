/*
 * An empty ScriptableObject; ingredients differ only by their inherited name.
 */
using UnityEngine;

public class Ingredient : ScriptableObject
{
}
