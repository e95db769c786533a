/*
 * When a trigger tagged explosionEffects enters, this sets the static showExplosion flag and
 * spawns the player's blast prefab at this object. It then turns on gravity and enables colliders
 * for the debris of the selected level, so the pieces fall and collide. MainMenu.levels_select
 * picks one rigidbody array and one collider array. Index 0 uses the unsuffixed arrays, and index
 * n from 1 to 19 uses the arrays suffixed Level(n+1). Any other index changes nothing. Every
 * instance shares showExplosion, and each one clears it in Start.
 */
using UnityEngine;

public class ExplosionYaBlast : MonoBehaviour {

		/// <summary>
		/// Debris rigidbodies for level index 0. The arrays below cover indices 1 to 19, each named
		/// one higher than its index, so allPartsLevel2 is index 1.
		/// </summary>
		public Rigidbody[] allParts;
		public Rigidbody[] allPartsLevel2;
		public Rigidbody[] allPartsLevel3;
		public Rigidbody[] allPartsLevel4;
		public Rigidbody[] allPartsLevel5;
		public Rigidbody[] allPartsLevel6;
		public Rigidbody[] allPartsLevel7;
		public Rigidbody[] allPartsLevel8;
		public Rigidbody[] allPartsLevel9;
		public Rigidbody[] allPartsLevel10;
		public Rigidbody[] allPartsLevel11;
		public Rigidbody[] allPartsLevel12;
		public Rigidbody[] allPartsLevel13;
		public Rigidbody[] allPartsLevel14;
		public Rigidbody[] allPartsLevel15;
		public Rigidbody[] allPartsLevel16;
		public Rigidbody[] allPartsLevel17;
		public Rigidbody[] allPartsLevel18;
		public Rigidbody[] allPartsLevel19;
		public Rigidbody[] allPartsLevel20;
		
		/// <summary>
		/// Colliders that pair with the rigidbody arrays above, using the same index-to-name rule.
		/// addColliders enables them for the selected level.
		/// </summary>
		public Collider[] allParts_col;	
		public Collider[] allParts_colLevel2;	
		public Collider[] allParts_colLevel3;	
		public Collider[] allParts_colLevel4;	
		public Collider[] allParts_colLevel5;	
		public Collider[] allParts_colLevel6;	
		public Collider[] allParts_colLevel7;	
		public Collider[] allParts_colLevel8;	
		public Collider[] allParts_colLevel9;	
		public Collider[] allParts_colLevel10;	
		public Collider[] allParts_colLevel11;	
		public Collider[] allParts_colLevel12;	
		public Collider[] allParts_colLevel13;	
		public Collider[] allParts_colLevel14;	
		public Collider[] allParts_colLevel15;	
		public Collider[] allParts_colLevel16;	
		public Collider[] allParts_colLevel17;	
		public Collider[] allParts_colLevel18;	
		public Collider[] allParts_colLevel19;	
		public Collider[] allParts_colLevel20;	
		
		/// <summary>
		/// Static, so one value is shared by every instance and other scripts can read it without a
		/// reference. It is set true on a matching trigger and never cleared here except in Start.
		/// </summary>
		public static bool showExplosion;
		
		/// <summary>
		/// Each instance runs this once when it starts, so a newly loaded scene begins with the
		/// flag false even if an earlier explosion left it set.
		/// </summary>
		void Start () {
				showExplosion = false;
		}
		
		/// <summary>
		/// Sets useGravity on every rigidbody of the selected level only, leaving the other levels'
		/// arrays untouched. For example, levels_select 4 walks allPartsLevel5. A value below 0 or
		/// above 19 matches no branch and does nothing.
		/// </summary>
		public void addRigidbodyies()
		{
				// The branches are checked in order, and only the first match runs, so exactly one
				// array is walked per call.
				if(MainMenu.levels_select == 0)
				{
						foreach(Rigidbody part in allParts)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 1)
				{
						foreach(Rigidbody part in allPartsLevel2)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 2)
				{
						foreach(Rigidbody part in allPartsLevel3)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 3)
				{
						foreach(Rigidbody part in allPartsLevel4)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 4)
				{
						foreach(Rigidbody part in allPartsLevel5)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 5)
				{
						foreach(Rigidbody part in allPartsLevel6)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 6)
				{
						foreach(Rigidbody part in allPartsLevel7)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 7)
				{
						foreach(Rigidbody part in allPartsLevel8)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 8)
				{
						foreach(Rigidbody part in allPartsLevel9)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 9)
				{
						foreach(Rigidbody part in allPartsLevel10)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 10)
				{
						foreach(Rigidbody part in allPartsLevel11)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 11)
				{
						foreach(Rigidbody part in allPartsLevel12)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 12)
				{
						foreach(Rigidbody part in allPartsLevel13)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 13)
				{
						foreach(Rigidbody part in allPartsLevel14)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 14)
				{
						foreach(Rigidbody part in allPartsLevel15)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 15)
				{
						foreach(Rigidbody part in allPartsLevel16)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 16)
				{
						foreach(Rigidbody part in allPartsLevel17)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 17)
				{
						foreach(Rigidbody part in allPartsLevel18)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 18)
				{
						foreach(Rigidbody part in allPartsLevel19)
						{
								part.useGravity = true;
						}
				}
				else if(MainMenu.levels_select == 19)
				{
						// Index 19 is the last mapped level. There is no final else, so larger
						// indices fall through without effect.
						foreach(Rigidbody part in allPartsLevel20)
						{
								part.useGravity = true;
						}
				}
		}
		
		/// <summary>
		/// Enables the selected level's colliders using the same index-to-array mapping as
		/// addRigidbodyies. For example, levels_select 0 walks allParts_col. Out-of-range indices
		/// change nothing.
		/// </summary>
		public void addColliders()
		{
				if(MainMenu.levels_select == 0)
				{
						foreach(Collider part in allParts_col)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 1)
				{
						foreach(Collider part in allParts_colLevel2)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 2)
				{
						foreach(Collider part in allParts_colLevel3)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 3)
				{
						foreach(Collider part in allParts_colLevel4)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 4)
				{
						foreach(Collider part in allParts_colLevel5)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 5)
				{
						foreach(Collider part in allParts_colLevel6)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 6)
				{
						foreach(Collider part in allParts_colLevel7)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 7)
				{
						foreach(Collider part in allParts_colLevel8)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 8)
				{
						foreach(Collider part in allParts_colLevel9)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 9)
				{
						foreach(Collider part in allParts_colLevel10)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 10)
				{
						foreach(Collider part in allParts_colLevel11)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 11)
				{
						foreach(Collider part in allParts_colLevel12)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 12)
				{
						foreach(Collider part in allParts_colLevel13)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 13)
				{
						foreach(Collider part in allParts_colLevel14)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 14)
				{
						foreach(Collider part in allParts_colLevel15)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 15)
				{
						foreach(Collider part in allParts_colLevel16)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 16)
				{
						foreach(Collider part in allParts_colLevel17)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 17)
				{
						foreach(Collider part in allParts_colLevel18)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 18)
				{
						foreach(Collider part in allParts_colLevel19)
						{
								part.enabled = true;
						}
				}
				else if(MainMenu.levels_select == 19)
				{
						foreach(Collider part in allParts_colLevel20)
						{
								part.enabled = true;
						}
				}
		}
		
		/// <summary>
		/// Only the explosionEffects tag is handled, and any other tag hits no case and is ignored.
		/// Every matching entry repeats the whole sequence, so a second entry spawns a second
		/// effect.
		/// </summary>
		public void OnTriggerEnter (Collider cc)
		{
				switch(cc.gameObject.tag)
				{
				case "explosionEffects":
						showExplosion = true;
						
						// The prefab is read from PlayerCarNew's static instance at the moment of
						// the hit and placed at this object's position with no rotation.
						Instantiate(PlayerCarNew.instance.showBlastEffects, transform.position, Quaternion.identity);
						
						// Gravity and colliders are switched on together in this call, using the
						// same levels_select value, so the matching rigidbody and collider sets
						// wake up in the same frame.
						addRigidbodyies();
						addColliders();
						break;
				}
		}
}
