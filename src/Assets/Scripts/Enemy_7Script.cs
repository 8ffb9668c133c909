/*
 * Runs one pooled pickup. ReactivateItem rolls which kind it becomes, shows that sprite and arms
 * its colliders, then a coroutine parks it again: inactive once it scrolls far behind the camera
 * uncaught, or one second after col is disabled, then under the pools object.
 */
using System.Collections;
using UnityEngine;

public class Enemy_7Script : MonoBehaviour
{
    public Collider2D col;
    public Collider2D extra_col;
    public int whichOneCurrently; // 1 bullets, 2 big cash, 3 small cash, 4 shell
    public GameObject[] item_sprites; // one per kind, in the order above

    bool reactivated;

    void Start()
    {
        if (!reactivated)
            gameObject.SetActive(false); // the pool waits parked until Spawn_Pickup reactivates it
    }

    public void ReactivateItem()
    {
        GameInfoController cc = GameInfoController.control;
        // The int overload of Random.Range never returns items_spawn_max.
        int randomizer = Random.Range(cc.items_spawn_min, cc.items_spawn_max);
        whichOneCurrently = 0;
        // Ranges are half-open and tested in this order, and the first match wins. With
        // shells_start_offset 0 and shells_possibility 5, rolls 0-4 give a shell unless the run's
        // shell limit is reached; then the roll falls through to the later ranges.
        if (randomizer >= cc.shells_start_offset && randomizer < cc.shells_start_offset + cc.shells_possibility && cc.gameOverScriptRef.temp_shell_num < cc.GameLevelControllerScriptRef.random_limit_of_shells_per_run)
            whichOneCurrently = 4;
        else if (randomizer >= cc.bullets_start_offset && randomizer < cc.bullets_start_offset + cc.bullets_possibility)
            whichOneCurrently = 1;
        else if (randomizer >= cc.cash_big_start_offset && randomizer < cc.cash_big_start_offset + cc.cash_big_possibility)
            whichOneCurrently = 2;
        else if (randomizer >= cc.cash_small_start_offset && randomizer < cc.cash_small_start_offset + cc.cash_small_possibility)
            whichOneCurrently = 3;
        // A roll outside every range leaves the item as it was and starts no coroutine.
        if (whichOneCurrently == 0)
            return;

        for (int i = 0; i < item_sprites.Length; i++)
            item_sprites[i].SetActive(i == whichOneCurrently - 1);
        col.enabled = true;
        extra_col.enabled = true;
        GetComponent<Animator>().Play("cashbagCollectedAnimation", -1, 0f);
        // Holds frame 0 of the collected animation until something sets the speed again.
        GetComponent<Animator>().speed = 0f;
        // Set before activating, so Start on the first activation doesn't park the item again.
        reactivated = true;
        gameObject.SetActive(true);
        StartCoroutine(BackToPoolWhenCollected());
    }

    IEnumerator BackToPoolWhenCollected()
    {
        while (col.enabled)
        {
            if (transform.position.x < GameInfoController.control.cameramain.transform.position.x - (GameInfoController.control.cameraDivided + 10f))
            {
                gameObject.SetActive(false); // passed by, not caught
                yield break;
            }
            yield return null;
        }
        yield return new WaitForSeconds(1f); // the collected animation, played by UnitScript
        transform.SetParent(GameInfoController.control.pools.transform);
        gameObject.SetActive(false);
    }
}
