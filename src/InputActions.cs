/*
 * Defines six input actions and three key stroke phases as enums.
 */
using UnityEngine;

public enum InputAction { Up, Down, Left, Right, Interact, Pause}
public enum KeyStrokeType {AnyState, Down, Up}
