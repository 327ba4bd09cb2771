/*
 * When this collider enters a HeadTrigger, it shows the spawn object and head, stops the music,
 * plays the scream, enables Follow on nav and sets the Head flag; a KillBox sends the parent to
 * respawn.
 */
using UnityEngine;

public class AddHead : MonoBehaviour
{
    public GameObject head, nav;
    public Animator ani;
    public GameObject respawn;
    public AudioSource scream, music;
    public GameObject spawn;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "HeadTrigger")
        {
            spawn.SetActive(true);
            music.Stop();
            scream.Play();
            nav.GetComponent<Follow>().enabled = true;
            ani.SetBool("Head", true);
            head.SetActive(true);
            Destroy(transform.parent.gameObject);
        }
        if (other.gameObject.tag == "KillBox")
        {
            transform.parent.gameObject.transform.position = respawn.transform.position;
        }
    }


}
