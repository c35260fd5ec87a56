/*
 * Points this object toward one of four targets, chosen by the integer stored under
 * "Counter_arrow" in PlayerPrefs, turning it part of the way each frame. Start resets that counter
 * and "camera_forward" to 0 and records the loaded scene index under "loadlevel". Update reads
 * these keys every frame. While the counter is 0, it also places the object at a scene-specific
 * offset from player[0]. Counter values outside 0 to 3 leave the rotation untouched.
 */
using UnityEngine;

public class ArrowDirection : MonoBehaviour {	
	public GameObject[] player;
	
	public Transform[] target;
	
	public float rotationSpeed;
	
	private bool length_bool;	
	
	// Use this for initialization
	void Start () {
		// Resetting both keys here keeps a value left by an earlier scene from starting the arrow
		// on a later target or offset.
		PlayerPrefs.SetInt("camera_forward",0);
		PlayerPrefs.SetInt("Counter_arrow",0);
		PlayerPrefs.SetInt("loadlevel",Application.loadedLevel);
		// Default turn rate; scene 3 raises it to 6 in Update.
		rotationSpeed=3f;
		length_bool=true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This method moves the object only while the counter is 0; for counters 1 to 3 it just
		// turns from wherever it was last placed.
		if(PlayerPrefs.GetInt("Counter_arrow")==0){			
			
		  if(PlayerPrefs.GetInt("loadlevel")==1 || PlayerPrefs.GetInt("loadlevel")==10){
			  print("dino level 1");
			  transform.position=new Vector3(player[0].transform.position.x+2,player[0].transform.position.y+5,player[0].transform.position.z+3);
		  }
		  else if(PlayerPrefs.GetInt("loadlevel")==2 || PlayerPrefs.GetInt("loadlevel")==4 || PlayerPrefs.GetInt("loadlevel")==7 || PlayerPrefs.GetInt("loadlevel")==9 ){
			  print("truck level");
			  // Picks between two offsets: 0 gives (+2, +10, 0), any other value gives (0, +4,
			  // +15); this script writes only 0.
			  if(PlayerPrefs.GetInt("camera_forward")==0){
				transform.position=new Vector3(player[0].transform.position.x+2,player[0].transform.position.y+10,player[0].transform.position.z);
			  }
			  else{
				transform.position=new Vector3(player[0].transform.position.x,player[0].transform.position.y+4,player[0].transform.position.z+15);
			  } 				
		  }
		  else if(PlayerPrefs.GetInt("loadlevel")==5){
			transform.position=new Vector3(player[0].transform.position.x,player[0].transform.position.y+4,player[0].transform.position.z-3);
		  }
		  else if(PlayerPrefs.GetInt("loadlevel")==6){
			transform.position=new Vector3(player[0].transform.position.x+4,player[0].transform.position.y+4,player[0].transform.position.z+3);
		  }
		  else if(PlayerPrefs.GetInt("loadlevel")==3){
			 // Scene 3 sets no offset, so the arrow keeps its placed position and only turns
			 // faster.
			 rotationSpeed=6f;
		  }
		  else if(PlayerPrefs.GetInt("loadlevel")==8){
			// The jump to counter 2 takes effect next frame; this frame still aims at target[0].
			PlayerPrefs.SetInt("Counter_arrow",2);
		  }
			
		  // t = rotationSpeed * deltaTime, so at speed 3 and 60 fps t is 0.05 and each frame
		  // covers 5% of the remaining angle, easing into the target direction.
		  transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target[0].position-transform.position),rotationSpeed*Time.deltaTime);
		}
		else if(PlayerPrefs.GetInt("Counter_arrow")==1)
		{
			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target[1].position-transform.position),rotationSpeed*Time.deltaTime);
		}
		else if(PlayerPrefs.GetInt("Counter_arrow")==2)
		{
			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target[2].position-transform.position),rotationSpeed*Time.deltaTime);
		}
		else if(PlayerPrefs.GetInt("Counter_arrow")==3)
		{
			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target[3].position-transform.position),rotationSpeed*Time.deltaTime);
		}
	}
}
