/*
 * On touching a trigger named trigger1 to trigger4, raises the matching static pauseMenu flag;
 * nothing here resets it.
 */
using UnityEngine;
public class triggerScript : MonoBehaviour {

public virtual void OnTriggerEnter ( Collider col  ){
if( col.name == "trigger1" )pauseMenu.trigger1 = true ;
if( col.name == "trigger2" )pauseMenu.trigger2 = true ;
if( col.name == "trigger3" )pauseMenu.trigger3 = true ;
if( col.name == "trigger4" )pauseMenu.trigger4 = true ;
}
}
