/*
 * Marks one patch of field as worked. The first time the player enters while hul.hulBool,
 * sower.sowerBool, water.watering or spray.spraying is true, it calls the FieldManager once. If
 * canDestroy is set, it also shows its first child and disables its collider.
 */
using UnityEngine;

public class MiniTrigger : MonoBehaviour
{
	public bool isWatering;
	public FieldManager mFieldManager;
	bool isCalledOnce = false;
	public bool canDestroy = true;
	
	void Awake()
	{
		// The first child starts hidden and is shown only after the patch is worked.
		if (transform.childCount >= 1)
			transform.GetChild(0).gameObject.SetActive(false);
	}
	
   void Start()
   {
   mFieldManager = FindObjectOfType<FieldManager>();
   }
	
	void OnTriggerEnter(Collider col)
	{
		if (!isCalledOnce)
		{
			if (col.gameObject.CompareTag("Player") && (hul.hulBool || sower.sowerBool || water.watering || spray.spraying))
			{   
				
				mFieldManager.updateFeildManager();
				if (canDestroy)
				{
					if (transform.childCount >= 1)
						transform.GetChild(0).gameObject.SetActive(true);
					GetComponent<Collider>().enabled = false;
				}
				isCalledOnce = true;
			}   
		}
	}
}
