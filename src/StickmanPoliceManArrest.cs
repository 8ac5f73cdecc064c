using UnityEngine;

public class StickmanPoliceManArrest : MonoBehaviour {

    public Transform target;
    public NavMeshAgent agent;
    Animator anim;
    int waitInc = 0;
    public bool startFollow = false;
    public AudioClip holdSound;
    bool targetIsSet = false;
    bool onceplayed=false;

	// Use this for initialization
	void Start () {
        agent = this.gameObject.GetComponent<NavMeshAgent>();
        anim = this.gameObject.GetComponent<Animator>();
        // This needs target to be assigned in the inspector; the destination is set again on every
        // frame of the chase.
        agent.destination = target.position;

    }
    void soundDelay()
    {

        Constants.enemySound = false;

    }

    public void StartRunning()
    {

        agent.enabled=true;
      

        agent.destination = target.position;

        anim.SetFloat("Translate", 0.03f);

        targetIsSet = true;

     



    }

    void PlayHoldSOund()
    {
        this.gameObject.GetComponent<AudioSource>().PlayOneShot(holdSound);
    }

    // Update is called once per frame
    void Update()
    {

        if (startFollow)
        {
            if (!Constants.enemySound && !onceplayed && holdSound != null)
            {
                onceplayed = true;
                // This shared flag stops several police from starting the hold sound together.
                // soundDelay clears it after 2 seconds, and onceplayed limits each officer to one
                // attempt.
                Constants.enemySound = true;
                Invoke("PlayHoldSOund", Random.Range(0.3f, 1.2f));

                Invoke("soundDelay", 2f);

            }



            // Patrol and AI control are turned off on every frame of the chase, so they cannot
            // fight the NavMeshAgent for control.
            this.gameObject.GetComponent<EnemyPetrol>().enabled = false;
            this.gameObject.GetComponent<AIController>().enabled = false;

            waitInc++;
            if (!agent.enabled)
            {
                agent.enabled=true;
                anim.SetFloat("Translate", 0.03f);
            }

            // This schedules another check on every frame.
            Invoke("stopEnemy", 2f);
            agent.destination = target.position;


        }



    }



    void stopEnemy()
    {
        // The arrest only counts while the chase is on, once the agent is within 0.2 units and the
        // chase has run for more than 5 frames, so a stale zero distance at the start does not
        // count as a catch and the checks still queued after the arrest count nothing.
        if (startFollow && agent.remainingDistance <= 0.2f && waitInc > 5)
        {

            Constants.superMoveEnemyCount = Constants.superMoveEnemyCount + 1;

            anim.SetFloat("Translate", 0f);

            startFollow = false;
        }

    }
}
