/*
 * Dragged objects tagged "bam" that reach this trigger are stacked onto a truck. Once six have
 * landed, the next button slides in and pulses. Pressing it drives the truck off and loads the
 * next scene. OnTriggerEnter and Update share count: each catch raises it one second after the
 * hit, and Update watches it with flag so the button animation starts once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class trucktrigger : MonoBehaviour
{
	/// <summary>
	/// Number of bam objects stacked so far; Update acts when it reaches 6.
	/// </summary>
	int count=0;
	/// <summary>
	/// Vertical offset for the next stacked object, growing by 0.1 per catch.
	/// </summary>
	double i = 0;
 	bool flag=false;


	void Start()
	{
		// Fixes the main camera's aspect ratio at 3:2 whatever the screen shape.
		Camera.main.aspect = 1.5f;
	
		iTween.ScaleTo (GameObject.Find ("cutter"), iTween.Hash ("scale", new Vector3 (1.3f, 1.3f, 1f), "speed", .8f, "looptype", "pingpong", "easetype", iTween.EaseType.easeInOutQuart, "islocal", true));
	}

	public void wait_hand()
	{
		GameObject.Find ("scenebhand").GetComponent<SpriteRenderer> ().enabled = false;
 	}
 	void Update()
   {
		
	
		// flag keeps these tweens from being restarted on every later frame.
		if(count>=6 && flag==false)
		{
			flag=true;
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.7f, "islocal", true, "time", 2, "easetype", iTween.EaseType.easeInExpo));
			iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("scale", new Vector3 (1.3f,1.3f,1f), "speed", .8f,"looptype","pingpong","easetype", iTween.EaseType.easeInOutQuart, "islocal", true));

		}
		

	
   }

	public void nxtscene ()
	{
		
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo (GameObject.Find ("next"),iTween.Hash("scale",new Vector3(1f,1f,1f),"islocal",true));

		GameObject.Find ("sparkle (1)").GetComponent<AudioSource>().Play ();
		GameObject.Find ("bigblast").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("spiral").GetComponent<ParticleSystem>().Play ();


		GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Play ();


		// The move and the Invoke below both take 2 s, so tyrestop and the scene load fire at
		// about the same moment.
		iTween.MoveTo(GameObject.Find ("truck"),iTween.Hash("x",8.43f,"islocal",true,"time",2,"easetype","linear", "onComplete","tyrestop","onCompleteTarget",gameObject));

		iTween.RotateBy(GameObject.Find("w1"),iTween.Hash("z",-180,"islocal",true,"speed",100));
		iTween.RotateBy(GameObject.Find("w2"),iTween.Hash("z",-180,"islocal",true,"speed",100));

		Invoke ("wait_nxtscene", 2f);

	}
	public void wait_nxtscene()
	{
		LoadingScene.SceneNumber = 3;
		Application.LoadLevel("LoadingScene");
	}

	public void tyrestop ()
	{
		GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Stop ();
		iTween.Stop(GameObject.Find("w1"));
		iTween.Stop(GameObject.Find("w2"));
	}
	IEnumerator OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag=="bam")
		{
			GameObject.Find ("draging (1)").GetComponent<AudioSource>().Play ();
			
			// Removing Drag and disabling the collider stops the object being dragged again or
			// firing this trigger a second time.
			Destroy (other.gameObject.GetComponent<Drag>());
			GameObject.Find ("scenebhand3").GetComponent<SpriteRenderer>().sortingOrder=-1;
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find ("sparkle (1)").GetComponent<AudioSource>().Play ();

			GameObject.Find ("Hit_03").GetComponent<ParticleSystem>().Play ();
			
			other.gameObject.transform.parent=GameObject.Find("truck").transform;
			// Height comes from i: the first object goes to y -0.263, the second to -0.163, the
			// sixth to 0.237, in the truck's local space since it was just parented.
			iTween.MoveTo (other.gameObject, iTween.Hash ("x",-1.509f , "y", (-.263f + i) , "islocal",true,  "easetype", "linear", "time",1.4f));
			i = i + .1;

			// count rises after 1 s while the move lasts 1.4 s, so the next button starts before
			// the sixth object settles.
			yield return new WaitForSeconds(1);
			count=count+1;
		}

	}
}
