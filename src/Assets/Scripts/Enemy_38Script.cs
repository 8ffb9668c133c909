using System.Collections;
using UnityEngine;

public class Enemy_38Script : MonoBehaviour
{
    public float drainEvery = 1f;

    // The space monster grabs the unit: it clings to it and every drainEvery seconds leaves only
    // e_38_how_much_speed_remain percent of its speed, until the unit shoots it.
    public void OnCaught()
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        unit.isCurrentlyGrabbedBySpaceMonster = true;
        unit.e38script = this;
        StartCoroutine(Hold_Unit(unit));
    }

    IEnumerator Hold_Unit(UnitScript unit)
    {
        float timer = 0f;
        while (unit.e38script == this && !GameInfoController.control.gameOver)
        {
            transform.position = unit.transform.position;
            timer += Time.deltaTime;
            if (timer >= drainEvery)
            {
                timer = 0f;
                unit.rb.velocity = unit.rb.velocity * (GameInfoController.control.e_38_how_much_speed_remain * 0.01f);
            }
            yield return null;
        }
    }

    public void HasShotUnitSoKillTheMonster()
    {
        UnitScript unit = GameInfoController.control.unitScriptRef;
        unit.isCurrentlyGrabbedBySpaceMonster = false;
        unit.e38script = null;
        GameInfoController.control.GameLevelControllerScriptRef.space_monster_spawned = false;
        Destroy(gameObject);
    }
}
