/*
 * Drains a bunker's health on a repeating timer whose interval depends on the loaded scene index.
 * Each hit updates a slider, sets shake on the player's shakerJS child and spawns the fire object.
 * Start resets health and schedules Projectile by name. Projectile ends the game at zero health by
 * showing gameover, hiding topviewcam and cancelling the repeat.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Holoville.HOTween;
using UnityEngine.UI;

public class rocketLauncherProject : MonoBehaviour 
{
    public Transform player;
    public GameObject fire;
    public Slider healthbar;
    public int hurtRate;
    public GameObject gameover;
    public GameObject topviewcam;

    public float BunkerHealth = 100f;
    public float BunkerMaxHealth = 100f;
    void Start () 
    {
        BunkerHealth = BunkerMaxHealth;
        // Scenes 2 to 7 first hit after 5 seconds, then every 15, 13, 11, 9, 5 or 3 seconds. Other
        // scenes never schedule hits.
        if(Application.loadedLevel == 2)
        {
            InvokeRepeating("Projectile", 5, 15f);
        }

        if(Application.loadedLevel == 3)
        {
            InvokeRepeating("Projectile", 5, 13f);
        }

        if(Application.loadedLevel == 4)
        {
            InvokeRepeating("Projectile", 5, 11f);
        }

        if(Application.loadedLevel == 5)
        {
            InvokeRepeating("Projectile", 5, 9f);
        }

        if(Application.loadedLevel == 6)
        {
            InvokeRepeating("Projectile", 5, 5f);
        }

         if(Application.loadedLevel == 7)
        {
            InvokeRepeating("Projectile", 5, 3f);
        }


    }

    void Update ()
    {

    }

    void Projectile()
    {
        BunkerHealth -= hurtRate;
        healthbar.value = BunkerHealth;
        player.GetComponentInChildren<shakerJS>().shake = 1;
        Instantiate(fire, player.transform.position, Quaternion.identity);

        if(BunkerHealth <= 0)
        {
            gameover.SetActive(true);
            topviewcam.SetActive(false);
            CancelInvoke("Projectile");
        }
    }
}
