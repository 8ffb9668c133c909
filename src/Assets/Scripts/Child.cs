using UnityEngine;

/// <summary>
/// Holds one GameObject reference, set per instance in the Inspector.
/// </summary>
public class Child : MonoBehaviour {
	public GameObject child;

}//Child script
