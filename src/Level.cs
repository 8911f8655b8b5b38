/*
 * Holds a level's settings as flags for water, the number of saves and which extra objects it
 * contains.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
    public bool water = true;
    public bool doubleSaves;
    public bool trippleSaves;
    public bool quatroSaves;
    public bool hasBottles;
    public bool hasDucks;
    public bool hasFrogs;
    public bool hasBirds;
    public bool hasStars;
}
