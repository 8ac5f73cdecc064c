/*
 * When this object's collider enters a trigger tagged "CCTVLight", it sounds an alarm and makes
 * every tagged enemy more aggressive. Start sets a static flag on Constants. Each contact plays
 * the alarm clip, and if no alarm coroutine is active it starts one that plays a second clip and
 * locks itself for seven seconds.
 */
using UnityEngine;
using System.Collections;


public class PlayerEscapeCinematic : MonoBehaviour
{

    public AudioClip alarm2;
    public AudioClip alarmSound;
    /// <summary>
    /// Set and cleared by playSoundForAlarm, so overlapping contacts within seven seconds start
    /// only one coroutine.
    /// </summary>
    bool isAlarmSoundPlaying;
    bool firsttime = true;
    // Use this for initialization
    void Start()
    {
        Constants.IsFromCinematics = true;
    }

    void playSound(AudioClip sound)
    {
        if (sound != null)
            gameObject.GetComponent<AudioSource>().PlayOneShot(sound);
    }
    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider collision)
    {

        if (collision.gameObject.tag.Equals("CCTVLight"))
        {
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(alarmSound);
            if (!isAlarmSoundPlaying)
            {
                StartCoroutine(playSoundForAlarm());
            }
            // Only enemies present at contact time are changed.
            GameObject[] enemies = GameObject.FindGameObjectsWithTag(Constants.TANK3D_TAG_ENEMY);

            if (enemies != null)
            {
                if (enemies.Length > 0)
                {

                    for (int i = 0; i < enemies.Length; i++)
                    {
                        // Values are assigned rather than added, so repeated contacts keep them at
                        // 50 and 20.
                        enemies[i].GetComponent<AIController>().runThreshold = 50;
                        enemies[i].GetComponent<AttackAnimationEventReciever>().weapon.hitDamage = 20;
                    }

                }
            }
        }


    }

    IEnumerator playSoundForAlarm()
    {


        if (alarmSound != null)
        {
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(alarm2);
            isAlarmSoundPlaying = true;
        }
        // The flag stays true for this whole wait.
        yield return new WaitForSeconds(7.0f);

        isAlarmSoundPlaying = false;
    }
}
