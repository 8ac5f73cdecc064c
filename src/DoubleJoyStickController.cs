/*
 * Each frame, reads two joysticks and turns their readings into ShipController commands: one stick
 * turns the turret, the other drives the tank, each only once its touch force passes a threshold.
 */
using UnityEngine;

/**
  <summary> move turret and move the tank</summary>
 **/

public class DoubleJoyStickController : MonoBehaviour {

    const float  touchForce    = 20.0f;
    const float  touchX        = 60.0f;
    const float  touchY        = 50.0f;
    const float  touchForceTurret       = 30.0f;
    const float  touchXTurret           = 30.0f;

    public UMJDemo_Joystick TankControlJoyStick;
    public UMJDemo_Joystick TurretControlJoyStick;
    public ShipController Tank ;

    void Update(){
        if(TurretControlJoyStick.JSK_TouchForce > touchForceTurret){
            if(TurretControlJoyStick.JSK_Direction.x >  touchXTurret)
                Tank.turnTurretRight();
            else
            if(TurretControlJoyStick.JSK_Direction.x < -touchXTurret)
                Tank.turnTurretLeft();
            } // if touch...
            
            // Below this force the tank is set idle every frame; the turret stick has no idle
            // call.
            if ( TankControlJoyStick.JSK_TouchForce < touchForce)
                Tank.setIdle();
            else {
        // Separate ifs, so a diagonal push such as y 70, x 80 calls both moveForward and moveRight
        // in one frame.
        if(TankControlJoyStick.JSK_Direction.y >  touchY) 
           Tank.moveForward();

        if(TankControlJoyStick.JSK_Direction.y < -touchY) {
            Tank.moveBackward();
        }                

        if(TankControlJoyStick.JSK_Direction.x >  touchX) 
            Tank.moveRight();

        if(TankControlJoyStick.JSK_Direction.x < -touchX) 
            Tank.moveLeft();
        }
        }
}
