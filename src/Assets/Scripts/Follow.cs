/*
 * Each frame, the NavMeshAgent gets target's current position as its destination, so it keeps
 * moving toward that target.
 */
using UnityEngine;
using UnityEngine.AI;



public class Follow : MonoBehaviour
{

    public NavMeshAgent follow;
    public GameObject target;

    void Start()
    {

    }

    void Update()
    {
        follow.SetDestination(target.transform.position);
        
    }
}
