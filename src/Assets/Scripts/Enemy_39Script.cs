using System.Collections;
using UnityEngine;

public class Enemy_39Script : MonoBehaviour
{
    public float loadTime = 1f;

    // The unit gets inside the giant robot, which loads it (UnitScript plays the load sound) and throws it
    // forward and up with e_39_shoot_power.
    public void OnHitRobot()
    {
        StartCoroutine(LoadAndShoot());
    }

    IEnumerator LoadAndShoot()
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        unit.HideUnitSprite(false);
        unit.rb.velocity = Vector2.zero;
        unit.rb.isKinematic = true;
        unit.transform.position = transform.position;
        yield return new WaitForSeconds(loadTime);
        if (GameInfoController.control.gameOver)
            yield break;
        unit.rb.isKinematic = false;
        unit.HideUnitSprite(true);
        unit.rb.AddForce(new Vector2(1f, 1f).normalized * GameInfoController.control.e_39_shoot_power, ForceMode2D.Impulse);
        AudioController.control.Play_Boost_Sound();
        unit.Play_Audio_Voice(false);
    }
}
