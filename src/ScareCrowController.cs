/*
 * Empty component with no fields or methods; it adds no behaviour.
 */
using UnityEngine;
using DG.Tweening;

public class ScareCrowController : MonoBehaviour {
    

}
