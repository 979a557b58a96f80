/*
 * At scene start, enables and plays every assigned music source, or disables and pauses them all,
 * per the saved setting.
 */
using UnityEngine;
public class musicManager : MonoBehaviour {
public AudioSource [] allMusics ; 

public virtual void Start (){
// A missing "music" key reads as 0, so music stays off by default.
if( PlayerPrefs.GetInt("music") > 0 ){
for ( var i = 0 ; i < allMusics.Length ;i++){
allMusics[i].enabled = true ;
allMusics[i].Play () ;
}
 }
 else{
for ( var i = 0 ; i < allMusics.Length ;i++){
allMusics[i].enabled = false ;
allMusics[i].Pause () ;
}
}
}
}
