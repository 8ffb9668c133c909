/*
 * Attaches a public integer, IDnum, to a GameObject so other scripts can read it.
 */
using UnityEngine;

public class ID : MonoBehaviour
{
	public int IDnum;
}
