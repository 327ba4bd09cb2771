/*
 * When this collider enters a LegRTrigger, it shows the spawn object and leg, sets the animator's
 * RLeg flag and destroys the parent; entering a KillBox moves the parent to respawn.
 */
using UnityEngine;

public class AddLegR : MonoBehaviour
{
    public GameObject Leg;
    public Animator ani;
    public GameObject respawn;
    public GameObject spawn;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "LegRTrigger")
        {
            spawn.SetActive(true);
            ani.SetBool("RLeg", true);
            Leg.SetActive(true);
            Destroy(transform.parent.gameObject);
        }
        if (other.gameObject.tag == "KillBox")
        {
            transform.parent.gameObject.transform.position = respawn.transform.position;
        }
    }

}
