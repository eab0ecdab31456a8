/*
 * Turns the five stage results held in result_system into a 0 to 10 score per axis, lights one
 * marker per axis and builds a five-sided filled chart from them. Start runs the whole path once.
 * It looks up the axis and wedge objects under "Mapping" and scales each stage's total by its play
 * count. It then activates the matching marker child and turns each score into a tip point on a
 * fixed direction. Last, it builds five triangles from the origin to pairs of neighbouring tips
 * and hands them to the wedge objects' MeshFilters.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score_result : MonoBehaviour
{
	/// <summary>
	/// Scores for the second to fifth axes on a 0 to 10 scale; being static, each keeps its last
	/// value whenever Start skips recomputing it because that stage has no plays.
	/// </summary>
	public static int S2_score;
	public static int S3_score;
	public static int S4_score;
	public static int S5_score;

	/// <summary>
	/// Same role for the first axis; the explicit zero matches the default every static int already
	/// gets.
	/// </summary>
	public static int S1_score = 0;
	/// <summary>
	/// Ten children of "Mapping": indices 0 to 4 are the axis objects holding the markers, and 5 to
	/// 9 are the wedge objects that receive the generated meshes.
	/// </summary>
	GameObject[] s_score;
	
	/// <summary>
	/// Tip of each axis in the chart's local plane, set from the score in Start; a score outside 0
	/// to 10 matches no case and leaves the tip at (0, 0).
	/// </summary>
	Vector2 S1_Point;
	Vector2 S2_Point;
	Vector2 S3_Point;
	Vector2 S4_Point;
	Vector2 S5_Point;
	// Use this for initialization
	void Start ()
	{
		// GameObject.Find returns only active objects, so "Mapping" must be active here, and each
		// child lookup below must succeed or reading .gameObject from a null Transform throws.
		GameObject mapping = GameObject.Find ("Mapping");
		
		s_score = new GameObject[]{mapping.transform.Find ("KIDS").gameObject,mapping.transform.Find ("COUPON").gameObject,mapping.transform.Find ("RECIPE").gameObject,mapping.transform.Find ("EATINGOUT").gameObject,mapping.transform.Find ("INFOMATION").gameObject,mapping.transform.Find("Kids_Info_mesh").gameObject,mapping.transform.Find("Kids_Eatout_mesh").gameObject,mapping.transform.Find("Info_Coupon_mesh").gameObject,mapping.transform.Find("Recipe_Eatout_mesh").gameObject,mapping.transform.Find("Recipe_Coupon_mesh").gameObject};							
			// With no plays the ratio would divide by zero, so the lowest marker is lit directly
			// and S1_score keeps whatever value it already had; the switch below still runs and
			// lights the marker for that value too.
			if (result_system.Stage1_play == 0) {
				GameObject marker5 = s_score [0].transform.Find ("point_KIDS (5)").gameObject;
				marker5.SetActive (true);	
			} else {
				// Integer division truncates toward zero, so the result steps in whole points; for
				// example 12 points over 2 plays gives 120 / 16 = 7.
				S1_score = ((result_system.Stage1_score * 10) / (result_system.Stage1_play * 8));	//점수의 최대값 → 2*4 
			}
			
			// Markers run opposite to the score, one child per pair of scores: 0 or 1 lights (5),
			// down to 8 or 9 lighting (1), and only a full 10 lights (0). With the example score
			// of 7 this lights point_KIDS (2). A score above 10, from more than 8 points per play,
			// lights nothing.
			switch (S1_score) {
			case 0:		
				GameObject marker5 = s_score [0].transform.Find ("point_KIDS (5)").gameObject;
				marker5.SetActive (true);
				break;						
			case 1:		
				marker5 = s_score [0].transform.Find ("point_KIDS (5)").gameObject;
				marker5.SetActive (true);
				break;
			case 2:		
				GameObject marker4 = s_score [0].transform.Find ("point_KIDS (4)").gameObject;
				marker4.SetActive (true);
				break;						
			case 3:		
				marker4 = s_score [0].transform.Find ("point_KIDS (4)").gameObject;
				marker4.SetActive (true);
				break;
			case 4:		
				GameObject marker3 = s_score [0].transform.Find ("point_KIDS (3)").gameObject;
				marker3.SetActive (true);
				break;						
			case 5:		
				marker3 = s_score [0].transform.Find ("point_KIDS (3)").gameObject;
				marker3.SetActive (true);
				break;
			case 6:		
				GameObject marker2 = s_score [0].transform.Find ("point_KIDS (2)").gameObject;
				marker2.SetActive (true);
				break;						
			case 7:		
				marker2 = s_score [0].transform.Find ("point_KIDS (2)").gameObject;
				marker2.SetActive (true);
				break;
			case 8:		
				GameObject marker1 = s_score [0].transform.Find ("point_KIDS (1)").gameObject;
				marker1.SetActive (true);
				break;						
			case 9:		
				marker1 = s_score [0].transform.Find ("point_KIDS (1)").gameObject;
				marker1.SetActive (true);
				break;
			case 10:		
				GameObject marker0 = s_score [0].transform.Find ("point_KIDS (0)").gameObject;
				marker0.SetActive (true);
				break;
		
		}

			// Same steps as the first axis, for the second stage and its COUPON markers.
			if (result_system.Stage2_play == 0) {
				GameObject marker5 = s_score [1].transform.Find ("point_COUPON (5)").gameObject;
				marker5.SetActive (true);
			} else {
				S2_score = ((result_system.Stage2_score * 10) / (result_system.Stage2_play * 8));	//점수의 최대값 → 2*4 
			}
			switch (S2_score) {
			case 0:		
				GameObject marker5 = s_score [1].transform.Find ("point_COUPON (5)").gameObject;
				marker5.SetActive (true);
				break;						
			case 1:		
				marker5 = s_score [1].transform.Find ("point_COUPON (5)").gameObject;
				marker5.SetActive (true);
				break;
			case 2:		
				GameObject marker4 = s_score [1].transform.Find ("point_COUPON (4)").gameObject;
				marker4.SetActive (true);
				break;						
			case 3:		
				marker4 = s_score [1].transform.Find ("point_COUPON (4)").gameObject;
				marker4.SetActive (true);
				break;
			case 4:		
				GameObject marker3 = s_score [1].transform.Find ("point_COUPON (3)").gameObject;
				marker3.SetActive (true);
				break;						
			case 5:		
				marker3 = s_score [1].transform.Find ("point_COUPON (3)").gameObject;
				marker3.SetActive (true);
				break;
			case 6:		
				GameObject marker2 = s_score [1].transform.Find ("point_COUPON (2)").gameObject;
				marker2.SetActive (true);
				break;						
			case 7:		
				marker2 = s_score [1].transform.Find ("point_COUPON (2)").gameObject;
				marker2.SetActive (true);
				break;
			case 8:		
				GameObject marker1 = s_score [1].transform.Find ("point_COUPON (1)").gameObject;
				marker1.SetActive (true);
				break;						
			case 9:		
				marker1 = s_score [1].transform.Find ("point_COUPON (1)").gameObject;
				marker1.SetActive (true);
				break;
			case 10:		
				GameObject marker0 = s_score [1].transform.Find ("point_COUPON (0)").gameObject;
				marker0.SetActive (true);
				break;
		
		}
	

			// Same steps for the third stage and the RECIPE markers.
			if (result_system.Stage3_play == 0) {
				GameObject marker5 = s_score [2].transform.Find ("point_RECIPE (5)").gameObject;
				marker5.SetActive (true);
			} else {
				S3_score = ((result_system.Stage3_score * 10) / (result_system.Stage3_play * 8));	//점수의 최대값 → 2*4 
			}
			switch (S3_score) {
			case 0:		
				GameObject marker5 = s_score [2].transform.Find ("point_RECIPE (5)").gameObject;
				marker5.SetActive (true);
				break;						
			case 1:		
				marker5 = s_score [2].transform.Find ("point_RECIPE (5)").gameObject;
				marker5.SetActive (true);
				break;
			case 2:		
				GameObject marker4 = s_score [2].transform.Find ("point_RECIPE (4)").gameObject;
				marker4.SetActive (true);
				break;						
			case 3:		
				marker4 = s_score [2].transform.Find ("point_RECIPE (4)").gameObject;
				marker4.SetActive (true);
				break;
			case 4:		
				GameObject marker3 = s_score [2].transform.Find ("point_RECIPE (3)").gameObject;
				marker3.SetActive (true);
				break;						
			case 5:		
				marker3 = s_score [2].transform.Find ("point_RECIPE (3)").gameObject;
				marker3.SetActive (true);
				break;
			case 6:		
				GameObject marker2 = s_score [2].transform.Find ("point_RECIPE (2)").gameObject;
				marker2.SetActive (true);
				break;						
			case 7:		
				marker2 = s_score [2].transform.Find ("point_RECIPE (2)").gameObject;
				marker2.SetActive (true);
				break;
			case 8:		
				GameObject marker1 = s_score [2].transform.Find ("point_RECIPE (1)").gameObject;
				marker1.SetActive (true);
				break;						
			case 9:		
				marker1 = s_score [2].transform.Find ("point_RECIPE (1)").gameObject;
				marker1.SetActive (true);
				break;
			case 10:		
				GameObject marker0 = s_score [2].transform.Find ("point_RECIPE (0)").gameObject;
				marker0.SetActive (true);
				break;
			
			}
	

			// Same steps for the fourth stage and the EAT markers.
			if (result_system.Stage4_play == 0) {
				GameObject marker5 = s_score [3].transform.Find ("point_EAT (5)").gameObject;
				marker5.SetActive (true);
			} else {
				S4_score = ((result_system.Stage4_score * 10) / (result_system.Stage4_play * 8));	//점수의 최대값 → 2*4 
			}
			switch (S4_score) {
			case 0:		
				GameObject marker5 = s_score [3].transform.Find ("point_EAT (5)").gameObject;
				marker5.SetActive (true);
				break;						
			case 1:		
				marker5 = s_score [3].transform.Find ("point_EAT (5)").gameObject;
				marker5.SetActive (true);
				break;
			case 2:		
				GameObject marker4 = s_score [3].transform.Find ("point_EAT (4)").gameObject;
				marker4.SetActive (true);
				break;						
			case 3:		
				marker4 = s_score [3].transform.Find ("point_EAT (4)").gameObject;
				marker4.SetActive (true);
				break;
			case 4:		
				GameObject marker3 = s_score [3].transform.Find ("point_EAT (3)").gameObject;
				marker3.SetActive (true);
				break;						
			case 5:		
				marker3 = s_score [3].transform.Find ("point_EAT (3)").gameObject;
				marker3.SetActive (true);
				break;
			case 6:		
				GameObject marker2 = s_score [3].transform.Find ("point_EAT (2)").gameObject;
				marker2.SetActive (true);
				break;						
			case 7:		
				marker2 = s_score [3].transform.Find ("point_EAT (2)").gameObject;
				marker2.SetActive (true);
				break;
			case 8:		
				GameObject marker1 = s_score [3].transform.Find ("point_EAT (1)").gameObject;
				marker1.SetActive (true);
				break;						
			case 9:		
				marker1 = s_score [3].transform.Find ("point_EAT (1)").gameObject;
				marker1.SetActive (true);
				break;
			case 10:		
				GameObject marker0 = s_score [3].transform.Find ("point_EAT (0)").gameObject;
				marker0.SetActive (true);
				break;
		
		}
	

			// Same steps for the fifth stage and the INFO markers.
			if (result_system.Stage5_play == 0) {
				GameObject marker5 = s_score [4].transform.Find ("point_INFO (5)").gameObject;
				marker5.SetActive (true);
			} else {
				S5_score = ((result_system.Stage5_score * 10) / (result_system.Stage5_play * 8));	//점수의 최대값 → 2*4 
			}
			switch (S5_score) {
			case 0:		
				GameObject marker5 = s_score [4].transform.Find ("point_INFO (5)").gameObject;
				marker5.SetActive (true);
				break;						
			case 1:		
				marker5 = s_score [4].transform.Find ("point_INFO (5)").gameObject;
				marker5.SetActive (true);
				break;
			case 2:		
				GameObject marker4 = s_score [4].transform.Find ("point_INFO (4)").gameObject;
				marker4.SetActive (true);
				break;						
			case 3:		
				marker4 = s_score [4].transform.Find ("point_INFO (4)").gameObject;
				marker4.SetActive (true);
				break;
			case 4:		
				GameObject marker3 = s_score [4].transform.Find ("point_INFO (3)").gameObject;
				marker3.SetActive (true);
				break;						
			case 5:		
				marker3 = s_score [4].transform.Find ("point_INFO (3)").gameObject;
				marker3.SetActive (true);
				break;
			case 6:		
				GameObject marker2 = s_score [4].transform.Find ("point_INFO (2)").gameObject;
				marker2.SetActive (true);
				break;						
			case 7:		
				marker2 = s_score [4].transform.Find ("point_INFO (2)").gameObject;
				marker2.SetActive (true);
				break;
			case 8:		
				GameObject marker1 = s_score [4].transform.Find ("point_INFO (1)").gameObject;
				marker1.SetActive (true);
				break;						
			case 9:		
				marker1 = s_score [4].transform.Find ("point_INFO (1)").gameObject;
				marker1.SetActive (true);
				break;
			case 10:		
				GameObject marker0 = s_score [4].transform.Find ("point_INFO (0)").gameObject;
				marker0.SetActive (true);
				break;
		
		}
			// Logs the five final scores, including any value carried over when a stage had no
			// plays.
			Debug.Log (S1_score);
			Debug.Log (S2_score);
			Debug.Log (S3_score);
			Debug.Log (S4_score);
			Debug.Log (S5_score);
		// Each score picks a tip along a fixed direction, with scores paired the same way as the
		// markers. This axis points down and left; a score of 7, for example, puts its tip at
		// (-54, -75).
		switch (S2_score) {
		case 0:
		case 1:
			S2_Point.x = -3f;
			S2_Point.y = -5;
			break;
		case 2:
		case 3:
			S2_Point.x = -18f;
			S2_Point.y = -26;
			break;
		case 4:
		case 5:
			S2_Point.x = -35f;
			S2_Point.y = -50;
			break;
		case 6:
		case 7:
			S2_Point.x = -54f;
			S2_Point.y = -75;
			break;
		case 8:
		case 9:
			S2_Point.x = -72f;
			S2_Point.y = -101;
			break;
		case 10:
			S2_Point.x = -91;
			S2_Point.y = -126;
			break;
		
			
		}

		// Up and left axis, close to a mirror of the first axis's tips; a score of 10 gives (-146,
		// 46).
		switch (S5_score) {
		case 0:
		case 1:
			S5_Point.x = -5f;
			S5_Point.y = 1;
			break;
		case 2:
		case 3:
			S5_Point.x = -28f;
			S5_Point.y = 8;
			break;
		case 4:
		case 5:
			S5_Point.x = -58f;
			S5_Point.y = 17;
			break;
		case 6:
		case 7:
			S5_Point.x = -86f;
			S5_Point.y = 27;
			break;
		case 8:
		case 9:
			S5_Point.x = -116f;
			S5_Point.y = 36;
			break;
		case 10:
			S5_Point.x = -146;
			S5_Point.y = 46;
			break;
		
			
		}
		// Straight-up axis: x stays 0 and only y grows, from 5 for scores 0 or 1 to 153 for 10.
		switch (S3_score) {
		case 0:
		case 1:
			S3_Point.x = 0;
			S3_Point.y = 5;
			break;
		case 2:
		case 3:
			S3_Point.x = 0;
			S3_Point.y = 29;
			break;
		case 4:
		case 5:
			S3_Point.x = 0;
			S3_Point.y = 59;
			break;
		case 6:
		case 7:
			S3_Point.x = 0;
			S3_Point.y = 89;
			break;
		case 8:
		case 9:
			S3_Point.x = 0;
			S3_Point.y = 120;
			break;
		case 10:
			S3_Point.x = 0;
			S3_Point.y = 153;
			break;
			
		}
		// Up and right axis, from (5, 1) for scores 0 or 1 to (146, 46) for 10.
		switch (S1_score) {
		case 0:
		case 1:
			S1_Point.x = 5f;
			S1_Point.y = 1;
			break;
		case 2:
		case 3:
			S1_Point.x = 27f;
			S1_Point.y = 6;
			break;
		case 4:
		case 5:
			S1_Point.x = 56f;
			S1_Point.y = 16;
			break;
		case 6:
		case 7:
			S1_Point.x = 85f;
			S1_Point.y = 26;
			break;
		case 8:
		case 9:
			S1_Point.x = 116f;
			S1_Point.y = 36;
			break;
		case 10:
			S1_Point.x = 146;
			S1_Point.y = 46;
			break;
		
			
		}
		// Down and right axis, the exact mirror of the second axis in x, so both tips sit at the
		// same height when their scores fall in the same pair.
		switch (S4_score) {
		case 0:
		case 1:
			S4_Point.x = 3f;
			S4_Point.y = -5;
			break;
		case 2:
		case 3:
			S4_Point.x = 18f;
			S4_Point.y = -26;
			break;
		case 4:
		case 5:
			S4_Point.x = 35f;
			S4_Point.y = -50;
			break;
		case 6:
		case 7:
			S4_Point.x = 54f;
			S4_Point.y = -75;
			break;
		case 8:
		case 9:
			S4_Point.x = 72f;
			S4_Point.y = -101;
			break;
		case 10:
			S4_Point.x = 91;
			S4_Point.y = -126;
			break;
			
		}
		// Each wedge is one triangle fanned from the origin to two neighbouring tips, and the five
		// wedges together fill the polygon through all five tips. This one spans the second and
		// fourth tips, the bottom side.
		Mesh myMesh = new Mesh ();
	
		myMesh.vertices = new Vector3[]{
			new Vector3 (0.0f, 0.0f, 0.0f),
			new Vector3 (S2_Point.x, S2_Point.y, 0.0f),
			new Vector3 (S4_Point.x, S4_Point.y, 0.0f)
		};
		// UVs are fixed per corner and do not follow the score, so any texture is stretched over
		// whatever triangle shape results.
		myMesh.uv = new Vector2[]{
			new Vector2 (0.0f, 0.0f),
			new Vector2 (1f, 0.0f),
			new Vector2 (1f, 1f)
		};
		// Winding order decides which side faces the camera. The second axis lies left of the
		// fourth, so the outer vertices are drawn in swapped order to wind clockwise like the others.
		myMesh.triangles = new int[] { 0, 2, 1  };

		// Normals are computed from the triangle list, so this call has to come after the
		// triangles are assigned.
		myMesh.RecalculateNormals ();
		myMesh.RecalculateBounds ();
		// Reading sharedMesh back on the next line returns this same new mesh, so the name is set
		// on it.
		s_score[5].GetComponent<MeshFilter>().sharedMesh = myMesh;
		s_score[5].GetComponent<MeshFilter>().sharedMesh.name = "kids_info";

//==========================================================================

		Mesh myMesh_1 = new Mesh ();
		// Wedge between the second and fifth tips, the lower left side.
		myMesh_1.vertices = new Vector3[]{
			new Vector3 (0.0f, 0.0f, 0.0f),
			new Vector3 (S2_Point.x, S2_Point.y, 0.0f),
			new Vector3 (S5_Point.x, S5_Point.y, 0.0f)
		};
		myMesh_1.uv = new Vector2[]{
			new Vector2 (0.0f, 0.0f),
			new Vector2 (1f, 0.0f),
			new Vector2 (1f, 1f)
		};
		// Origin, second tip, then fifth tip already run clockwise, so the indices need no swap
		// here.
		myMesh_1.triangles = new int[] {  0, 1, 2  };

		myMesh_1.RecalculateNormals ();
		myMesh_1.RecalculateBounds ();
		s_score[6].GetComponent<MeshFilter>().sharedMesh = myMesh_1;
		s_score[6].GetComponent<MeshFilter>().sharedMesh.name = "kids_eatout";
//========================================================================
		Mesh myMesh_2 = new Mesh ();
		// Wedge between the first and fourth tips, the right side.
		myMesh_2.vertices = new Vector3[]{
			new Vector3 (0.0f, 0.0f, 0.0f),
			new Vector3 (S1_Point.x, S1_Point.y, 0.0f),
			new Vector3 (S4_Point.x, S4_Point.y, 0.0f)
		};
		myMesh_2.uv = new Vector2[]{
			new Vector2 (0.0f, 0.0f),
			new Vector2 (1f, 0.0f),
			new Vector2 (1f, 1f)
		};
		myMesh_2.triangles = new int[] {  0, 1, 2  };

		myMesh_2.RecalculateNormals ();
		myMesh_2.RecalculateBounds ();
		s_score[7].GetComponent<MeshFilter>().sharedMesh = myMesh_2;
		s_score[7].GetComponent<MeshFilter>().sharedMesh.name = "info_coupon";
	//==============================================================
		Mesh myMesh_3 = new Mesh ();
		// Wedge between the fifth and third tips, the upper left side.
		myMesh_3.vertices = new Vector3[]{
			new Vector3 (0.0f, 0.0f, 0.0f),
			new Vector3 (S5_Point.x, S5_Point.y, 0.0f),
			new Vector3 (S3_Point.x, S3_Point.y, 0.0f)
		};
		myMesh_3.uv = new Vector2[]{
			new Vector2 (0.0f, 0.0f),
			new Vector2 (1f, 0.0f),
			new Vector2 (1f, 1f)
		};
		myMesh_3.triangles = new int[] {  0, 1, 2  };

		myMesh_3.RecalculateNormals ();
		myMesh_3.RecalculateBounds ();
		s_score[8].GetComponent<MeshFilter>().sharedMesh = myMesh_3;
		s_score[8].GetComponent<MeshFilter>().sharedMesh.name = "recipe_eatout";
	//==============================================================
		Mesh myMesh_4 = new Mesh ();
		// Wedge between the third and first tips, closing the polygon on the upper right.
		myMesh_4.vertices = new Vector3[]{
			new Vector3 (0.0f, 0.0f, 0.0f),
			new Vector3 (S3_Point.x, S3_Point.y, 0.0f),
			new Vector3 (S1_Point.x, S1_Point.y, 0.0f)
		};
		myMesh_4.uv = new Vector2[]{
			new Vector2 (0.0f, 0.0f),
			new Vector2 (1f, 0.0f),
			new Vector2 (1f, 1f)
		};
		myMesh_4.triangles = new int[] { 0, 1, 2  };

		myMesh_4.RecalculateNormals ();
		myMesh_4.RecalculateBounds ();
		s_score[9].GetComponent<MeshFilter>().sharedMesh = myMesh_4;
		s_score[9].GetComponent<MeshFilter>().sharedMesh.name = "recipe_coupon";
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
