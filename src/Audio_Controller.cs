/*
 * Sound player that survives scene loads and plays one of four assigned clips on this object's
 * AudioSource, each as a one-shot so overlapping calls don't cut each other off.
 */
using UnityEngine;

public class Audio_Controller : MonoBehaviour {

    public AudioClip    click;
    public AudioClip    money;
    public AudioClip    cant;
    public AudioClip    paint;
	
    public virtual void Start() {
		
		DontDestroyOnLoad (transform.gameObject);

    }
    
    public virtual void Audio_Click() {
        GetComponent<AudioSource>().PlayOneShot(click);
    }
    
    public virtual void Audio_Money() {
        GetComponent<AudioSource>().PlayOneShot(money);
    }
    
    public virtual void Audio_Cant() {
        GetComponent<AudioSource>().PlayOneShot(cant);
    }
    
    public virtual void Audio_Paint() {
        GetComponent<AudioSource>().PlayOneShot(paint);
    }
}
