/*
 * Lists the three cooking states a pizza can be in.
 */
using UnityEngine;

public enum PizzaState {UnderCooked, Ready, Burnt}
