/*
 * When this collider enters a HeartTrigger, it plays the music, stops the scream, disables Follow
 * on nav, shows the heart, sets the Heart flag and hides the parent; a KillBox sends the parent to
 * respawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AddHeart : MonoBehaviour
{
    public GameObject heart, nav;
    public Animator ani;
    public GameObject respawn;
    public AudioSource scream, music;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "HeartTrigger")
        {
            // Invoke finds Done by its name and runs it one second later, so Done must keep that
            // exact name.
            Invoke("Done", 1);
            music.Play();
            scream.Stop();
            nav.GetComponent<Follow>().enabled = false;
            ani.SetBool("Heart", true);
            heart.SetActive(true);
            transform.parent.gameObject.SetActive(false);
        }
        if (other.gameObject.tag == "KillBox")
        {
            transform.parent.gameObject.transform.position = respawn.transform.position;
        }
    }

    public void Done()
    {
        SceneManager.LoadScene("scne2");
    }
}
