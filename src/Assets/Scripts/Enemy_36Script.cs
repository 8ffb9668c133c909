using System.Collections;
using UnityEngine;

public class Enemy_36Script : MonoBehaviour
{
    public float holdTime = 1f;

    // The unit has fallen inside the barrel: held there a moment, then shot out forward and up at its speed.
    public void IsInsideBarrel()
    {
        StartCoroutine(ShootOutOfBarrel());
    }

    IEnumerator ShootOutOfBarrel()
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        float speed = Mathf.Max(unit.rb.velocity.magnitude, 50f);
        unit.HideUnitSprite(false);
        unit.rb.velocity = Vector2.zero;
        unit.rb.isKinematic = true;
        unit.transform.position = transform.position;
        yield return new WaitForSeconds(holdTime);
        if (GameInfoController.control.gameOver)
            yield break;
        unit.rb.isKinematic = false;
        unit.HideUnitSprite(true);
        unit.rb.AddForce(new Vector2(1f, 1f).normalized * speed * 4f, ForceMode2D.Impulse);
        AudioController.control.Play_Boost_Sound();
    }
}
