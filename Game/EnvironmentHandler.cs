/*
 * repeatPatch shifts Patch1 or Patch2, chosen by exact name, 323.2 units along x; any other string
 * changes nothing.
 */
using UnityEngine;

public class EnvironmentHandler : MonoBehaviour {

    public GameObject Patch1, Patch2 ;


    public void repeatPatch(string str)
    {		
		if(str=="Patch1")
        {	
        	// Only x changes; y and z keep their current values.
        	Patch1.transform.position = new Vector3(Patch1.transform.position.x + 323.2f , Patch1.transform.position.y,Patch1.transform.position.z);	
		}
		if(str=="Patch2")
        {			
			Patch2.transform.position = new Vector3(Patch2.transform.position.x + 323.2f, Patch2.transform.position.y, Patch2.transform.position.z);
			
		}
	}
}
