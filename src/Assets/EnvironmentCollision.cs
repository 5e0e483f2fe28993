/*
 * Plays the impact clip when this body hits an object tagged Environment, then sets envo_collide
 * half a second later through Invoke.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class EnvironmentCollision : MonoBehaviour
{

	[HideInInspector]
	public bool envo_collide = false;
	public AudioClip impact;
	AudioSource audio;
	void Start()
	{
		audio = GetComponent<AudioSource> (); 
	}

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Environment") 
		{
			audio.clip = impact;
			audio.Play ();
			Invoke ("Delay", 0.5f);
		}
	}

	void Delay()
	{
		envo_collide = true;
	}
}
