/*
 * Forwards auto_spit_out to the parent's Enemy_24Script component.
 */
using UnityEngine;

public class whale_spit_out_script : MonoBehaviour {
    public void auto_spit_out()
    {
        transform.parent.GetComponent<Enemy_24Script>().auto_spit_out();
    }
}
