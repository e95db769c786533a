/*
 * Drives a ten-segment health bar from the bunker health of the object tagged Player. Start
 * records the starting BunkerHealth as the full-health reference. Each frame, Update turns the
 * current health into a percentage and paints segments red from I10 downward, one more segment for
 * each ten-point band lost. Segments are only ever set to red here, so a segment stays red once
 * marked. When the Player object no longer exists, all ten segments are painted red.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthController : MonoBehaviour
{
    public Image I1;
    public Image I2;
    public Image I3;
    public Image I4;
    public Image I5;
    public Image I6;
    public Image I7;
    public Image I8;
    public Image I9;
    public Image I10;
    public Sprite Empty;
    GameObject Gun;
    /// <summary>
    /// Health read once in Start and taken as 100 percent; every later reading is divided by it.
    /// </summary>
    float TotalHealth;
    float color;
    void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {
        // Start needs an object tagged Player that carries RWSP_TargetBunker; if there is none,
        // Gun is null and the next line throws.
        Gun = GameObject.FindGameObjectWithTag ("Player");
        TotalHealth = Gun.GetComponent<RWSP_TargetBunker>().BunkerHealth;
    }

    public void back() {
        Application.LoadLevel("mainmenu");
    }
    // Update is called once per frame
    void Update()
    {
        // Unity's bool test on a GameObject is false once it has been destroyed, which sends
        // control to the all-red branch below.
        if (Gun)
        {
            // Example: 45 health out of 100 gives Perc 45, which falls in the 40 to 50 band and
            // reds I10 through I5, six segments. A TotalHealth of zero makes this infinity or NaN,
            // and no band matches.
            float Perc = ((Gun.GetComponent<RWSP_TargetBunker>().BunkerHealth) / TotalHealth) * 100;
            // Bands include their lower bound and exclude their upper one. A Perc of 96 or more,
            // or below 2, matches none of them and leaves the colors unchanged.
            if (Perc >= 90 && Perc < 96)
            {
                I10.color = Color.red;
            }
            else if (Perc >= 80 && Perc < 90)
            {
                I10.color = Color.red;
                I9.color = Color.red;
            }
            else if (Perc >= 70 && Perc < 80)
            {
                I10.color = Color.red;
                I9.color = Color.red;
                I8.color = Color.red;
            }
            else if (Perc >= 60 && Perc < 70)
            {
                I10.color = Color.red;
                I9.color = Color.red;
                I8.color = Color.red;
                I7.color = Color.red;
            }
            else if (Perc >= 50 && Perc < 60)
            {
                I10.color = Color.red;
                I9.color = Color.red;
                I8.color = Color.red;
                I7.color = Color.red;
                I6.color = Color.red;
            }
            else if (Perc >= 40 && Perc < 50)
            {
                I10.color = Color.red;
                I9.color = Color.red;
                I8.color = Color.red;
                I7.color = Color.red;
                I6.color = Color.red;
                I5.color = Color.red;
            }
            else if (Perc >= 30 && Perc < 40)
            {
                I10.color = Color.red;
                I9.color = Color.red;
                I8.color = Color.red;
                I7.color = Color.red;
                I6.color = Color.red;
                I5.color = Color.red;
                I4.color = Color.red;
            }
            else if (Perc >= 20 && Perc < 30)
            {
                I10.color = Color.red;
                I9.color = Color.red;
                I8.color = Color.red;
                I7.color = Color.red;
                I6.color = Color.red;
                I5.color = Color.red;
                I4.color = Color.red;
                I3.color = Color.red;
            }
            else if (Perc >= 10 && Perc < 20)
            {
                I10.color = Color.red;
                I9.color = Color.red;
                I8.color = Color.red;
                I7.color = Color.red;
                I6.color = Color.red;
                I5.color = Color.red;
                I4.color = Color.red;
                I3.color = Color.red;
                I2.color = Color.red;
            }
            else if (Perc >= 2 && Perc < 10)
            {
                I10.color = Color.red;
                I9.color = Color.red;
                I8.color = Color.red;
                I7.color = Color.red;
                I6.color = Color.red;
                I5.color = Color.red;
                I4.color = Color.red;
                I3.color = Color.red;
                I2.color = Color.red;
                I1.color = Color.red;
            }
        }
        else
        {
                        I10.color = Color.red;
                        I9.color = Color.red;
                        I8.color = Color.red;
                        I7.color = Color.red;
                        I6.color = Color.red;
                        I5.color = Color.red;
                        I4.color = Color.red;
                        I3.color = Color.red;
                        I2.color = Color.red;
                        I1.color = Color.red;
        }
	 
    }
}
