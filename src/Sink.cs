/*
 * Slides the sink aside when the player uses it with the tray item that matches conditionObject.
 * On that use it spends the Crowbar, passes the sink and slipDestinationPoint to moveObject,
 * copies that point's rotation and clears the sink's info-list entry. Any other use calls
 * ShowMessage. On levels above defaultLevelNumber, a sink tagged ObjectAction is put in the pulled
 * pose 1.5 seconds after Start.
 */
using UnityEngine;

public class Sink : ObjectIdentifier
{

    private bool sinkPulled;

    public override void performObjectAction()
    {
        // sinkPulled lets this succeed once, so a repeat with the right item falls through to
        // ShowMessage.
        if (UITray.selectedItem == conditionObject && !sinkPulled) {
            sinkPulled = true;
            HiddenObjectManager.instance.RemovePlayerObject(TrayItems.objectType.Crowbar, true);
            moveObject(this.gameObject, slipDestinationPoint, 0.5f);

            //sink slipDestinationPoint 
            this.gameObject.transform.localEulerAngles = slipDestinationPoint.transform.localEulerAngles;

            GameObject.FindGameObjectWithTag("InfoList").GetComponent<InfoMessageList>().RemoveItem(this.type);
        }
        else {

            ShowMessage();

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
    /// Gives the pulled state without spending the Crowbar or touching the info list, and passes a
    /// shorter 0.1f to moveObject.
    /// </summary>
    void DefaultAction()
    {
        sinkPulled = true;
        moveObject(this.gameObject, slipDestinationPoint, 0.1f);

        this.gameObject.transform.localEulerAngles = slipDestinationPoint.transform.localEulerAngles;


    }
}
