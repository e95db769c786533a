/*
 * Moves a NavMesh agent between randomly picked transforms, waiting a few seconds at each before
 * choosing the next.
 */
using UnityEngine;
using UnityEngine.AI;

public class patrolBehaviour : MonoBehaviour {

    public Transform[] AllDestinations;
    public NavMeshAgent navAgent;
    private Transform currentDest;

    /// <summary>
    /// Cleared on arrival so only one reselection is scheduled per destination.
    /// </summary>
    private bool getInDestSelection;
    public int stopingDistance;

    void Awake () 
    {
        // Update does nothing until this runs, since currentDest starts null.
        Invoke("SelectFirstDest", 0);
    }
    void Update () 
    {
        if (currentDest != null)
        {
            float distance = Vector3.Distance(transform.position, currentDest.position);
            if(distance < stopingDistance && getInDestSelection == true)
            {
                getInDestSelection = false;
                // The integer Random.Range excludes its maximum, so the wait is 2 or 3 seconds.
                // The same point may be picked again.
                Invoke("SelectFirstDest", Random.Range(2, 4));
                navAgent.Stop(true);
            }
            else if (distance > stopingDistance)
            {
                navAgent.destination = currentDest.position;
                navAgent.Resume();
            }
        }
    }

    void SelectFirstDest()
    {
        currentDest = AllDestinations[Random.Range(0, AllDestinations.Length)];
        getInDestSelection = true;
    }
}
