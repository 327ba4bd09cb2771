/*
 * When this collider enters an ArmRTrigger, it shows the spawn object and arm, sets the animator's
 * RArm flag and destroys the parent; entering a KillBox moves the parent to respawn.
 */
using UnityEngine;

public class AddArmR : MonoBehaviour
{
    public GameObject Arm;
    public Animator ani;
    public GameObject respawn;
    public GameObject spawn;

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "ArmRTrigger")
        {
            spawn.SetActive(true);
            ani.SetBool("RArm", true);
            Arm.SetActive(true);
            Destroy(transform.parent.gameObject);
        }
        if (other.gameObject.tag == "KillBox")
        {
            transform.parent.gameObject.transform.position = respawn.transform.position;
        }
    }

}
