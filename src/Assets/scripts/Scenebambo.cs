/*
 * Drives the bamboo-cutting scene. Bamboo pieces tagged "bamboup" or "bambodown" touch this
 * trigger, and the first character of the piece's name, read as a digit, selects which particle
 * object and list entry to use. During each sequence the static Drag.stop is true, the cutter's
 * Drag is removed, and bamboOn later puts the cutter back and gives it a new Drag. Each finished
 * "bambodown" piece adds to count. At 8, Update drives the truck away once, and tyrestop runs when
 * that tween ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scenebambo : MonoBehaviour
{
	/// <summary>
	/// Only the "bambodown" branch adds to this. Update then raises it from 8 to 9, so the truck
	/// sequence starts only once.
	/// </summary>
	private int count;
	public List<GameObject> listOfLeaf = new List<GameObject> ();
	public List<GameObject> listofbam = new List<GameObject> ();

	void Start ()
	{
		
	}
	void Update ()
	{
		if (count==8) {
			count++;
			GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Play();
			// After the 2 s tween, the onComplete callback runs tyrestop on this object. The wheel
			// rotations are speed-based and keep turning until tyrestop stops them.
			iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 5.12f, "islocal", true, "time", 2,
			"easetype", "linear","onComplete","tyrestop","onCompleteTarget",this.gameObject));
			iTween.RotateBy (GameObject.Find ("w1"), iTween.Hash ("z", 180, "islocal", true, "speed", 100));
			iTween.RotateBy (GameObject.Find ("w2"), iTween.Hash ("z", 180, "islocal", true, "speed", 100));
				GameObject.Find ("cutter").GetComponent<BoxCollider> ().enabled = false;
		}	
			

	}
	public void tyrestop()
	{
			GameObject.Find ("truck moving (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find ("scenebhand3").GetComponent<SpriteRenderer>().enabled=true;
			iTween.Stop (GameObject.Find ("w1"));
			iTween.Stop (GameObject.Find ("w2"));
	}
	IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "bamboup") {
			Drag.stop = true;
			Destroy (GameObject.Find ("cutter").GetComponent<Drag> ());
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("scenebhand").GetComponent<SpriteRenderer>().enabled=false;
			Debug.Log ("i m in trigger");

			GameObject.Find ("crushing (1)").GetComponent<AudioSource> ().Play ();
			// A piece named "3…" gives 3, which selects "3part" and listOfLeaf[3]. A name that
			// does not start with a digit throws FormatException. An index past the end of the
			// list throws as well.
			int number = int.Parse (other.gameObject.name [0].ToString ());
			GameObject.Find ("cutter").GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("y", 2.09f, "islocal", true, "easetype", "linear", "time", 1.4));
			GameObject.Find (number + "part").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1.5f);
			other.gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("scenebhand2").GetComponent<SpriteRenderer>().enabled=true;
			yield return new WaitForSeconds (0.2f);
			// The cutter's collider comes back 1.9 s after contact (0.2 + 1.5 + 0.2 s).
			GameObject.Find ("cutter").GetComponent<BoxCollider> ().enabled = true;

			Debug.Log (number);
			listOfLeaf [number].GetComponent<BoxCollider> ().enabled = true;
			yield return new WaitForSeconds (0.2f);
			bamboOn ();
			Drag.stop = false;
		}

		if (other.gameObject.tag == "bambodown") {
			Drag.stop = true;
			Destroy (GameObject.Find ("cutter").GetComponent<Drag> ());
			GameObject.Find ("scenebhand2").GetComponent<SpriteRenderer>().sortingOrder=-1;

			GameObject.Find ("crushing (1)").GetComponent<AudioSource> ().Play ();
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			int number = int.Parse (other.gameObject.name [0].ToString ());
			// Here bamboOn is not called directly but as the tween's onComplete, after 1.4 s, once
			// the cutter reaches local y -1.0.
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("y", -1.0f,
				"islocal", true, "easetype", "linear", "time", 1.4f,"onComplete","bamboOn","onCompleteTarget",this.gameObject));
			GameObject.Find (number + "part (1)").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1.0f);
			Debug.Log (number);
			listofbam [number].gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (0.5f);
			yield return new WaitForSeconds (1f);
			Debug.Log ("count== "+count);
			listofbam [number].gameObject.GetComponent<Animator> ().enabled = false;
			listofbam [number].GetComponent<BoxCollider> ().enabled = true;
			// A fresh Drag makes the cut piece draggable, and sortingOrder 13 draws it above the
			// pieces around it.
			listofbam [number].AddComponent<Drag>();
			listofbam [number].GetComponent<SpriteRenderer>().sortingOrder=13;
			// count goes up only after 2.5 s of waits, so the 8th piece starts the truck at that
			// point.
			count = count+1;
			Drag.stop = false;
		}
	}
	public void bamboOn()
	{
		// This sets the world position, while the tweens above move the cutter in local
		// coordinates.
		GameObject.Find ("cutter").transform.position = GameManager.Instance.is_old_position;
		GameObject.Find ("cutter").AddComponent<Drag>();
	}
}
