/*
 * Counts tagged objects that enter this object's trigger and, when the count reaches set values,
 * plays sounds and particle effects and slides scene objects with iTween. OnTriggerEnter adds one
 * to count for each "raw" object, and Update checks count every frame to start a stage at 4, 5 and
 * 8, while flag keeps each stage from repeating. The iTween moves name boxon, boxon2 and boxon3 as
 * completion callbacks on this object. These callbacks stop the truck sound, steam and wheel
 * animators and enable colliders on the next objects. A "paper" object takes a separate path that
 * advances GameManager.Instance.count and names btnactive as its callback.
 */
using UnityEngine;
using System.Collections;

public class triggerFunction : MonoBehaviour {
   /// <summary>
   /// flag goes false to true at count 4, true to false at 5, and false to true at 8, so each stage
   /// needs the flag value the previous stage left.
   /// </summary>
   private bool flag = false;
   private int count = 0 ;




   void Update()
   {
  		

		// Update runs every frame, so setting flag here stops this block from repeating while
		// count stays at 4.
		if(count==4 && flag==false)
			{
				flag=true;
				GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
				GameObject.Find("Steam").GetComponent<ParticleSystem> ().Play ();

				// Turns on the animators of objects w1 to w5 while bg moves, and boxon turns them
				// off again.
				for (int i = 1; i <= 5; i++) 
				{	
					GameObject.Find("w"+i).GetComponent<Animator>().enabled =true;
				}

				GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Play ();



				// Slides bg to local x -1.51 over 3 seconds in a straight line, then calls boxon
				// on this object.
				iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-1.51f,"islocal",true,"time",3,"easetype","linear", "onComplete","boxon","onCompleteTarget",gameObject));

			}//if close

			// Runs only once the count 4 stage has set flag to true.
			if(count==5 && flag==true)
			{
				flag=false;
				GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
				GameObject.Find("Steam").GetComponent<ParticleSystem> ().Play ();
				for (int i = 1; i <= 5; i++) 
				{	
					GameObject.Find("w"+i).GetComponent<Animator>().enabled =true;
				}

				GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Play ();


				// Slides bg to local x -4.78 over 2 seconds, and boxon2 then enables the colliders
				// on 6, 7 and 8.
				iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-4.78f,"islocal",true,"time",2,"easetype","linear", "onComplete","boxon2","onCompleteTarget",gameObject));

			}//if close

			// Needs flag false, which only the count 5 stage sets back.
			if(count==8 && flag==false)
			{
				flag=true;
				GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
				GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
			
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.63f, "islocal", true, "speed", 1, "easetype", iTween.EaseType.easeInExpo));


				// The pingpong loop type keeps scaling next back and forth with no end.
				iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("scale", new Vector3 (1.3f, 1.3f, 1.3f), "speed", .8f, "looptype", "pingpong", "easetype", iTween.EaseType.easeInOutQuart, "islocal", true));
				// Calls wait_move 2 seconds after next starts to move.
				Invoke ("wait_move", 2f);



			}//if close


	}//Update close
	public void wait_move()
	{
		
		for (int i = 1; i <= 5; i++) 
		{	
			GameObject.Find("w"+i).GetComponent<Animator>().enabled =true;
		}

		GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Play ();
		// Moves truck to local x 10.4, and boxon3 then stops the truck sound.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",10.4f,"islocal",true,"time",2,"easetype","linear", "onComplete","boxon3","onCompleteTarget",gameObject));
	}

	IEnumerator OnTriggerEnter (Collider other)
	{
		
		if(other.gameObject.tag=="raw")
		{
			GameObject.Find ("draging (2)").GetComponent<AudioSource>().Play ();
			GameObject.Find ("sparkle (1)").GetComponent<AudioSource>().Play ();
			GameObject.Find ("Spiral_02.1.3 Portal").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("s1hand").GetComponent<SpriteRenderer> ().enabled = false;
		
			iTween.ScaleTo (other.gameObject, iTween.Hash ("scale",new Vector3(0.8000001f, .95f,1f)));


       		 // With the collider off, this object cannot enter the trigger again and be counted
       		 // twice.
       		 other.gameObject.GetComponent<BoxCollider>().enabled=false;
			// Sends the piece to a random point with x from 1.18 to 2.6 and y from -0.83 to -0.7.
			iTween.MoveTo(other.gameObject, iTween.Hash ("position", new Vector3( Random.Range(1.18f, 2.6f), Random.Range(-.7f, -.83f), 0.0f), "time", 1));


			// As a child of this object, the piece moves along with it.
			other.gameObject.transform.parent=gameObject.transform;
			// count only grows here, by one for each raw object.
			count=count+1;
			
			yield return new WaitForSeconds(3f);
			
		}

		if(other.gameObject.tag=="paper")
		{
			Debug.Log ("i m in paper");
			GameObject.Find ("draging (1)").GetComponent<AudioSource>().Play ();
			GameObject.Find ("sparkle (1)").GetComponent<AudioSource>().Play ();
			GameObject.Find ("effectsPartical 1").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			// Finds paper1 followed by the current GameManager count, so a count of 0 finds
			// "paper10".
			GameObject.Find("paper1"+GameManager.Instance.count).GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("paper1"+GameManager.Instance.count).GetComponent<Animator>().enabled =true;

 			other.gameObject.GetComponent<BoxCollider>().enabled=false;
		
			iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-3.63f,"islocal",true,"time",3,"easetype","linear", "onComplete","btnactive","onCompleteTarget",gameObject));
			// The count goes up after the lookup, so the next paper shows the next object.
			GameManager.Instance.count=GameManager.Instance.count+1;

		
		}
		yield return new WaitForSeconds(1f);	
			
	}

	IEnumerator btnactive()
	{	
		// Waits 3 seconds before enabling the offbtn button and the s2hand hint.
		yield return new WaitForSeconds(3f);
		GameObject.Find ("offbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("s2hand").GetComponent<SpriteRenderer>().enabled=true;
	}


	public void boxon ()
	{
		GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Stop ();
		// Enables the collider on 5 so it can enter the trigger, and the pulsing scale marks it.
		GameObject.Find ("5").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("s1hand").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Stop ();
		for(int i=1;i<=5;i++)
		{
			GameObject.Find("w"+i).GetComponent<Animator>().enabled =false;
		}

		iTween.ScaleTo (GameObject.Find ("5"), iTween.Hash ("scale", new Vector3 (1f, 1.1f, 1f), "speed", .3f, "looptype", "pingpong", "easetype", iTween.EaseType.easeInOutQuart, "islocal", true));


	}
	public void boxon2 ()
	{
		GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Stop ();
		for(int i=1;i<=5;i++)
		{
			GameObject.Find("w"+i).GetComponent<Animator>().enabled =false;
		}
		GameObject.Find ("s1hand").GetComponent<SpriteRenderer> ().enabled = true;
		// Three colliders are enabled together, so count can go from 5 to 8.
		GameObject.Find ("6").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("7").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("8").GetComponent<BoxCollider>().enabled=true;
		iTween.ScaleTo (GameObject.Find ("6"), iTween.Hash ("scale", new Vector3 (1f, 1.1f, 1f), "speed", .2f, "looptype", "pingpong", "easetype", iTween.EaseType.easeInOutQuart, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("7"), iTween.Hash ("scale", new Vector3 (.6f, 1.2f, 1f), "speed", .2f, "looptype", "pingpong", "easetype", iTween.EaseType.easeInOutQuart, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("8"), iTween.Hash ("scale", new Vector3 (.9f, 1f, 1f), "speed", .3f, "looptype", "pingpong", "easetype", iTween.EaseType.easeInOutQuart, "islocal", true));
	
	}
	public void boxon3 ()
	{

		GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Stop ();
	}

	
}
