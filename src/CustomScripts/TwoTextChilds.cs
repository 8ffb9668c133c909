/*
 * Exposes two UI Text references as public fields for other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwoTextChilds : MonoBehaviour {

    public Text child1;
    public Text child2;
}
