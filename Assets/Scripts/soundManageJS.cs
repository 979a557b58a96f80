/*
 * Applies the saved sound setting at scene start; the two public routines switch every listed
 * sound source on or off together.
 */
using UnityEngine;
public class soundManageJS : MonoBehaviour {
public AudioSource [] allSounds ; 

public virtual void Start (){
// An unset "sound" key reads as 0, meaning off.
if( PlayerPrefs.GetInt("sound") > 0 )soundOnFtn () ;
else soundOffFtn () ;
}
public virtual void soundOnFtn (){
for ( var i = 0 ; i < allSounds.Length ;i++){
allSounds[i].enabled = true ;
allSounds[i].Play () ;
}
}
public virtual void soundOffFtn (){
for ( var i = 0 ; i < allSounds.Length ;i++){
allSounds[i].enabled = false ;
allSounds[i].Pause () ;
}
}
}
