using UnityEngine;
public class musicManager : MonoBehaviour {
public AudioSource [] allMusics ; 

public virtual void Start (){
// Only positive values play; a missing "music" key reads as 0, leaving music off.
if( PlayerPrefs.GetInt("music") > 0 ){
var i = 0 ;
var p =  allMusics.Length;
for ( ; i < p ;i++){
allMusics[i].enabled = true ;
allMusics[i].Play () ;
}
 }
 else{
var q = 0 ;
var r =  allMusics.Length;
for ( ; q < r ;q++){
allMusics[q].enabled = false ;
allMusics[q].Pause () ;
}
}
}
}
