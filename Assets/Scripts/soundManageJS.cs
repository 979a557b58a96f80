using UnityEngine;
public class soundManageJS : MonoBehaviour {
public AudioSource [] allSounds ; 

public virtual void Start (){
// Only positive saved values play; a missing "sound" key reads as 0, so sounds start off.
if( PlayerPrefs.GetInt("sound") > 0 )soundOnFtn () ;
else soundOffFtn () ;
}
public virtual void soundOnFtn (){
var i = 0 ;
var p =  allSounds.Length;
for ( ; i < p ;i++){
allSounds[i].enabled = true ;
allSounds[i].Play () ;
}
}
public virtual void soundOffFtn (){
var i = 0 ;
var p =  allSounds.Length;
for ( ; i < p ;i++){
allSounds[i].enabled = false ;
allSounds[i].Pause () ;
}
}
}
