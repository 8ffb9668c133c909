/*
 * Holds an inspector-assigned array of GameObject references for other scripts to read.
 */
using UnityEngine;

public class ChildsMany : MonoBehaviour {

	public GameObject[] child;

}//ChildsMany script
