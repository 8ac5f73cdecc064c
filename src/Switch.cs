/*
 * Flips the switch between two fixed poses when it is used with the tray item matching
 * conditionObject, and shows a message otherwise. switchCurrentState holds 1 for the pose with x
 * 26.65 or 0 for x -27.6, and each flip calls shouldStartGenerator. On levels above
 * defaultLevelNumber, a switch tagged ObjectAction takes its switchIdealState pose 1.5 seconds
 * after Start.
 */
using UnityEngine;
using System.Collections;

public class Switch : ObjectIdentifier
{



    void Update()
    {
        
    }
    public GameObject ladderPlace;

    public override void performObjectAction()
    {
        if (UITray.selectedItem == conditionObject) {
            Vector3 localEularAngless;
            // Any state other than 0 counts as on and flips to 0.
            if (switchCurrentState == 0)
            {
                switchCurrentState = 1;

                localEularAngless = new Vector3(26.65f, 2.197091e-05f, -89.99908f);
            }
            else
            {
                switchCurrentState = 0;
                localEularAngless = new Vector3(-27.60001f, 1.830471e-05f, -89.99866f);
            }

            this.gameObject.transform.localEulerAngles = localEularAngless;

            // The new state is stored before this call, so it sees the flipped value.
            shouldStartGenerator();
        } else {
            ShowMessage();
        }

    }


    IEnumerator switchOnOff (GameObject door, float rotationAngle, float speed)
    {
        if (switchAngle == true)
        {
            while (switchAngle == true)
            {
                Vector3 rot = door.transform.localEulerAngles;
                // Each frame moves Time.deltaTime * speed of the remaining gap; at speed 5 and
                // 0.02 s per frame, that is a tenth.
                rot = new Vector3(Mathf.LerpAngle(rot.x, rotationAngle, Time.deltaTime * speed), rot.y, rot.z);
                door.transform.localEulerAngles = rot;
                // The loop ends once x is within one degree of rotationAngle.
                if (door.transform.localEulerAngles.x >= (rotationAngle - 1f))
                {
                    if (door.transform.localEulerAngles.x <= (rotationAngle + 1f))
                    {
                        switchAngle = false;
                    }
                }

                yield return new WaitForEndOfFrame();
            }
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

    void DefaultAction()
    {
        Vector3 localEularAngless;
        // Only an ideal state of 1 gives the on pose, and any other value gives state 0.
        if (switchIdealState == 1)
        {
            switchCurrentState = 1;
            localEularAngless = new Vector3(26.65f, 2.197091e-05f, -89.99908f);
        }
        else
        {
            switchCurrentState = 0;
            localEularAngless = new Vector3(-27.60001f, 1.830471e-05f, -89.99866f);

        }
        this.gameObject.transform.localEulerAngles = localEularAngless;

    }

}
