/*
 * Handles a hittable obstacle of one of two kinds selected by currentType. A skeleton drifts left
 * through a coroutine that restarts itself each frame, and its audio source is enabled; an ice
 * obstacle does not move. When OnUnitCollideTriggered is called, both kinds hide the object at
 * once, destroy it after 6 seconds, spawn a 5-second particle burst parented to the main camera,
 * play a sound on the unit and record the hit in list_of_hit_items. Ice also bounces the unit,
 * shows its ice image, starts its on-ice delay and reports an achievement; skeleton plays the
 * unit's hit animation and slows it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemy_37Script : MonoBehaviour
{

    public EnemyTypes currentType;

    public GameObject snowParticles;

    public GameObject skeletonParticles;

    public AudioSource auds;
    // Use this for initialization
    void Start()
    {
        if (currentType == EnemyTypes.skeleton)
        StartCoroutine(RunUpdate());


        if (currentType == EnemyTypes.skeleton)
            auds.enabled = true;
    }

    IEnumerator RunUpdate()
    {

        // Moves 4*deltaTime per frame, i.e. 4 units per second, then starts a fresh copy after the
        // frame ends, giving one step per frame.
        transform.position = new Vector2(transform.position.x - Time.deltaTime*4, transform.position.y);

        yield return new WaitForEndOfFrame();

        StartCoroutine(RunUpdate());

    }

    public void OnUnitCollideTriggered()
    {
        if(currentType == EnemyTypes.ice)
        {

            GameInfoController.control.unitScriptRef.StartCoroutine(GameInfoController.control.unitScriptRef.DelayIsCurrentlyOnIce());
            GameInfoController.control.unitScriptRef.iceImg.enabled = true;
            GameObject snowParticlesSpawn = (GameObject)Instantiate(snowParticles, GameInfoController.control.unit.transform.position, Quaternion.identity);
            snowParticlesSpawn.transform.SetParent(GameInfoController.control.cameramain.transform);
            Destroy(snowParticlesSpawn, 5);
            // Deactivating at once prevents repeat hits; the 6 s destroy outlasts the 5 s
            // particles.
            gameObject.SetActive(false);
            Destroy(gameObject,6);

            GameInfoController.control.list_of_hit_items.Add(enemy_objects_ids.snowman);

            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.hit_ice_man);


            // Zeroes the unit, then applies the bounce constants plus four times its old absolute
            // speed per axis; e.g. (15,-5) adds 60 forward and 20 up.
            float rememberXVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.x);

            float rememberYVelocity = Mathf.Abs(GameInfoController.control.unitScriptRef.rb.velocity.y);
            GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(0, 0);

            GameInfoController.control.unitScriptRef.rb.AddForce(new Vector2(GameInfoController.control.e_37_iceman_bounc_fw + rememberXVelocity * 4, GameInfoController.control.e_37_iceman_bounc_up + rememberYVelocity * 4), ForceMode2D.Impulse);

            Social_Controller.control.Hit_Snowman_Achiv();
        }
        else if (currentType == EnemyTypes.skeleton)
        {

            GameObject skeletonParticlesSpawn = (GameObject)Instantiate(skeletonParticles, GameInfoController.control.unit.transform.position, Quaternion.identity);
            skeletonParticlesSpawn.transform.SetParent(GameInfoController.control.cameramain.transform);
            Destroy(skeletonParticlesSpawn, 5);
            gameObject.SetActive(false);
            Destroy(gameObject, 6);



            GameInfoController.control.unitScriptRef.Play_Hit_Animation();

            GameInfoController.control.unitScriptRef.Play_Audio_Voice(false);
            // Slows rather than stops the unit: (50,10) becomes (40,8).
            GameInfoController.control.unitScriptRef.rb.velocity = new Vector2(GameInfoController.control.unitScriptRef.rb.velocity.x * 0.8f, GameInfoController.control.unitScriptRef.rb.velocity.y * 0.8f);


            GameInfoController.control.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.skeleton_explode);
            GameInfoController.control.list_of_hit_items.Add(enemy_objects_ids.skeleton);

        }
    }


    public enum EnemyTypes
    {
        ice, skeleton
    };

}
