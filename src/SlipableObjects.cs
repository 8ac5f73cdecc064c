/*
 * Moves a slidable object to slipDestinationPoint with a sound when the player uses it, and may
 * set the global hiddenObjectCondition flag. On levels above defaultLevelNumber, an object tagged
 * ObjectAction is moved 1.5 seconds after Start, without sound.
 */
using UnityEngine;

public class SlipableObjects : ObjectIdentifier
{
    public AudioSource slideDoor;
    public bool enableLevelTrueCondition;


    public override void performObjectAction()
    {




        this.gameObject.GetComponent<Collider>().enabled = false;
        moveObject(this.gameObject, slipDestinationPoint, 1f);
        slideDoor.Play();

        // The flag is only set to true here and is never cleared.
        if (this.enableLevelTrueCondition == true)
        {
            Constants.hiddenObjectCondition = true;
        }

        // Only a WoodenBox or a Pillow has its info-list entry removed.
        if (this.type == ObjectIdentifier.objectType.WoodenBox || this.type == ObjectIdentifier.objectType.Pillow)
        {
            GameObject.FindGameObjectWithTag("InfoList").GetComponent<InfoMessageList>().RemoveItem(this.type);
        }
    }
    // Use this for initialization
    void Start()
    {



        if (Constants.Selected_Level > defaultLevelNumber)
        {
            if (this.gameObject.CompareTag("ObjectAction"))
            {
                Invoke("DefaultAction", 1.5f);

            }
        }




    }

    /// <summary>
    /// Neither the slideDoor sound nor hiddenObjectCondition is touched here, and moveObject gets
    /// 0.5f instead of 1f.
    /// </summary>
    void DefaultAction()
    {

        this.gameObject.GetComponent<Collider>().enabled = false;
        moveObject(this.gameObject, slipDestinationPoint, 0.5f);



    }
}
