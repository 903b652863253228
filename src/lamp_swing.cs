/*
 * Tilts the object around z by how far the mouse ray's x has moved since the cursor entered its
 * collider. On exit, the angle it reached seeds a damped swing that runs for about two seconds. A
 * 0.25 s lock stops an immediate re-grab. Nothing runs at y -100 or below.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lamp_swing  : MonoBehaviour
{
  public float magnitude = 1;
  private Ray ray1;
  private bool swing;
  private float lastAngle;
  private float timeOut;
  private float timeIn;
  private float fading;
  private bool lampLock;
  private float addAngle;
  private float Xinput;
  private float Xoutput;
  private Transform myTransform;
  private float timeEscape;
  
  public virtual void Start () {
    myTransform = transform;
  }

  public virtual void OnMouseEnter () {
    if(!lampLock){	if(myTransform.position.y > -100){
      // ray1 is refreshed in Update, so this is the mouse ray x from the latest frame.
      Xinput = ray1.origin.x;
      swing = true;
	  lastAngle = myTransform.eulerAngles.z;
	  timeIn = Time.time;
    }}timeEscape = 0;
  }
 
  /// <summary>
  /// Angles within 5 degrees of zero are left as they are; a larger lean snaps to a small fixed
  /// tilt on that side.
  /// </summary>
  public virtual void angleLimit () {
    float a = 3.5460992f;
	if(lastAngle > 5 && lastAngle < 180) 
	  lastAngle = a;
	else if(lastAngle < 355 && lastAngle >= 180)
	  lastAngle = 360-a;
  }

  public virtual void OnMouseExit () {
    if(!lampLock){ if(myTransform.position.y > -100){
      swing = false;
	  timeOut = Time.time;
	  // Turns the 0–360 Euler angle into a signed one, e.g. 350 becomes -10, so the swing starts
	  // on the correct side.
	  if(myTransform.eulerAngles.z < 180)
	    lastAngle = myTransform.eulerAngles.z;
	  else if(myTransform.eulerAngles.z > 180)
	    lastAngle = myTransform.eulerAngles.z-360;
	  StartCoroutine(notInteractive());
	}} 
	timeEscape = 0;
  }

  public virtual IEnumerator notInteractive () {
    lampLock = true;
    yield return new WaitForSeconds(0.25f);
    lampLock = false;
  }

public virtual void Update () {
 if(myTransform.position.y > -100){
    ray1 = Camera.main.ScreenPointToRay (Input.mousePosition);
    float c;
    float angle;

    if(swing == true){
      Xoutput=ray1.origin.x;
      // Example: the ray moves 10 units right with magnitude 1, adding 1.2 degrees to the entry
      // angle.
      c = (Xoutput-Xinput)*0.12f*magnitude+lastAngle;
      Vector3 temp = myTransform.eulerAngles;
      temp.z = c;       
      myTransform.eulerAngles = temp;
    }
    else if(swing == false && timeEscape < 2){
	  // Falls from 1 to 0 over two seconds after exit.
	  fading = Mathf.LerpAngle(1,0,(Time.time-timeOut)*0.5f);
	  if(Xoutput-Xinput > 0)
	    addAngle = Mathf.LerpAngle(0,20,(Time.time-timeOut)*5);
	  else if(Xoutput-Xinput < 0)
	    addAngle = Mathf.LerpAngle(0,-20,(Time.time-timeOut)*5);

	  angle = (1.41f*fading*lastAngle*Mathf.Sin((Time.time-timeOut)*5+45));

      Vector3 temp2 = myTransform.eulerAngles;
      temp2.z = angle;       
      myTransform.eulerAngles = temp2;
	  
	  // Reset on enter and exit; at 2 the damped swing stops driving the rotation.
	  timeEscape += Time.deltaTime;
	}
}}
}
