using UnityEngine;

public class EnemyTurretAI : MonoBehaviour {
    
    public float startTime;
	// Use this for initialization
	void Start () {

        gameObject.GetComponent<RWSP_RocketTurret>().Target = GameObject.FindGameObjectWithTag("Player").transform;

        // The interval is picked once per turret: an int from 6 to 15 seconds, since int
        // Random.Range excludes the maximum.
        InvokeRepeating("Attack", startTime, Random.Range(6, 16));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Attack()
    {
        gameObject.GetComponent<RWSP_RocketTurret>().FireRocketTurret();
    }
}
