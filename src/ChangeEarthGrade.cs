using UnityEngine;
using UnityEngine.UI;

public class ChangeEarthGrade : MonoBehaviour {

    private int earth_grade;
    // Use this for initialization
    void Start () {
        earth_grade = Quiz_system.m_get_monster1 + Quiz_system.m_get_monster2 + Quiz_system.m_get_monster3 + Quiz_system.m_get_monster4 + Quiz_system.m_get_monster5;
        // This uses integer division, so a total of 17 gives 5 and loads "earth_05", with D2
        // padding to two digits.
        earth_grade /= 3;

        Sprite image_earth = Resources.Load("UI_home/earth/earth_" + earth_grade.ToString("D2"), typeof(Sprite)) as Sprite;

        Image image = this.GetComponent<Image>();
        image.sprite = image_earth;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
