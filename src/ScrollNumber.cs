/*
 * Every frame, writes a page number chosen by this object's name into two static page fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollNumber : MonoBehaviour {

	// Use this for initialization
	void Start () {		
	}

	void Update () {
		// Names map to pages out of order: 0 gives 3, 1 gives 1, 2 gives 4, 3 gives 2, 4 gives 5;
		// other names change nothing.
		if (gameObject.name == "0") {	
			Monster_Table.page = 3;	
			Star_Category_Get.Star_page = 3;			
		}
		if (gameObject.name == "1") {		
			Monster_Table.page = 1;	
			Star_Category_Get.Star_page = 1;			
		}
		if (gameObject.name == "2") {		
			Monster_Table.page = 4;	
			Star_Category_Get.Star_page = 4;			
		}
		if (gameObject.name == "3") {			
			Monster_Table.page = 2;		
			Star_Category_Get.Star_page = 2;			
		}	
		if (gameObject.name == "4") {			
			Monster_Table.page = 5;		
			Star_Category_Get.Star_page = 5;			
		}	
	}
}
