using System.Collections;
using UnityEngine;

public class Enemy_24Script : MonoBehaviour
{
    public Animator anim; // on the child with whale_spit_out_script
    public float eatTime = 1.5f;
    bool hasUnitInside;

    // The whale swallows the unit; the spit-out animation calls auto_spit_out (whale_spit_out_script),
    // and a timer of the animation's length does it where no animation runs.
    public void eatSoSrartAnimations()
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        hasUnitInside = true;
        unit.HideUnitSprite(false);
        unit.rb.velocity = Vector2.zero;
        unit.rb.isKinematic = true;
        unit.transform.position = transform.position;
        anim.Play("whaleEatAnimation", -1, 0f);
        anim.speed = 1f;
        StartCoroutine(SpitOutAfterEating());
    }

    IEnumerator SpitOutAfterEating()
    {
        yield return new WaitForSeconds(eatTime);
        auto_spit_out();
    }

    public void auto_spit_out()
    {
        if (!hasUnitInside || GameInfoController.control.gameOver)
            return;
        hasUnitInside = false;
        UnitScript unit = GameInfoController.control.unitScriptRef;
        unit.rb.isKinematic = false;
        unit.HideUnitSprite(true);
        unit.rb.velocity = Vector2.zero;
        unit.rb.AddForce(new Vector2(1f, 1f).normalized * GameInfoController.control.e_24shoot_strength, ForceMode2D.Impulse);
        AudioController.control.Play_Boost_Sound();
        unit.Play_Audio_Voice(false);
    }
}
