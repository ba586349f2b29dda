/*
 * Extension checks on a BepInEx KeyboardShortcut using Unity's legacy Input: one tests whether the
 * main key went down this frame, the other whether it is held, and both require every modifier to
 * be held. A main key of None never matches.
 */
using System.Linq;
using BepInEx.Configuration;
using UnityEngine;

namespace Jalvozo;

public static class KeyboardExtensions
{
  public static bool IsKeyDown(this KeyboardShortcut shortcut)
  {
    // All returns true for an empty modifier list, so a shortcut with only a main key matches on
    // that key alone.
    return shortcut.MainKey != KeyCode.None &&
           Input.GetKeyDown(shortcut.MainKey) &&
           shortcut.Modifiers.All(Input.GetKey);
  }

  public static bool IsKeyHeld(this KeyboardShortcut shortcut)
  {
    return shortcut.MainKey != KeyCode.None &&
           Input.GetKey(shortcut.MainKey) &&
           shortcut.Modifiers.All(Input.GetKey);
  }
}
