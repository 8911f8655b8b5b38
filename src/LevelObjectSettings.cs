/*
 * Marks a level object with one flag, forbidParsingChildren, true by default.
 */
using UnityEngine;

public class LevelObjectSettings : MonoBehaviour
{
    public bool forbidParsingChildren = true;
}
