/*
 * Keeps up to fifteen assigned objects near an aircraft by shifting them in fixed steps once they
 * drift too far on the horizontal plane. Start gathers the non-null obj slots into list and sets
 * count to match. LateUpdate measures each object's XZ distance to Aircraft. Beyond maxDistance it
 * translates the object by three planeSize along the axis with the larger gap, signed toward the
 * aircraft; within range it activates the object.
 */
using UnityEngine;
using System.Collections;

public class ChangeActivness : MonoBehaviour {
  public GameObject Aircraft;
  public GameObject obj0, obj1, obj2, obj3, obj4, obj5, obj6, obj7, obj8,obj9,obj10,obj11,obj12,obj13,obj14;
  public bool isTerrain;
  ArrayList list;
  int count;
  int idMenorDistancia;
  public int maxDistance;
  public int planeSize;
  private int ctd;
	// Use this for initialization
	void Start () {
    list = new ArrayList();
    if (obj0 != null) {
      list.Add(obj0);
      count++;
    }
    if (obj1 != null) {
      list.Add(obj1);
      count++;
    }
    if (obj2 != null) {
      list.Add(obj2);
      count++;
    }
    if (obj3 != null) {
      list.Add(obj3);
      count++;
    }
    if (obj4 != null) {
      list.Add(obj4);
      count++;
    }
    if (obj5 != null) {
      list.Add(obj5);
      count++;
    }
    if (obj6 != null) {
      list.Add(obj6);
      count++;
    }
    if (obj7 != null) {
      list.Add(obj7);
      count++;
    }
    if (obj8 != null) {
      list.Add(obj8);
      count++;
    }
    if (obj9 != null) {
      list.Add(obj9);
      count++;
    }
    if (obj10 != null) {
      list.Add(obj10);
      count++;
    }
    if (obj11 != null) {
      list.Add(obj11);
      count++;
    }
    if (obj12 != null) {
      list.Add(obj12);
      count++;
    }
    if (obj13 != null) {
      list.Add(obj13);
      count++;
    }
    if (obj14 != null) {
      list.Add(obj14);
      count++;
    }
	}

  void LateUpdate() {
    if (Aircraft == null) return;
    for (int i = 0; i < count; i++) {
      GameObject objTemp = (GameObject) list[i];
      Vector2 positionObj = new Vector2(objTemp.transform.position.x, objTemp.transform.position.z);

      Vector2 aircraft = new Vector2(Aircraft.transform.position.x, Aircraft.transform.position.z);

      float distance = Vector2.Distance(aircraft, positionObj);

      // Example with planeSize 100: object at x=0,z=0, aircraft at x=500,z=100; the x gap 500
      // beats the z gap 100, so the object moves +300 along its local X axis.
      if (distance > maxDistance) {
        float x1 = Aircraft.transform.position.x - positionObj.x;
        float y1 = Aircraft.transform.position.z - positionObj.y;
        bool isY = Mathf.Abs(y1) > Mathf.Abs(x1);
        if (isY) {
          float direction = y1 > 0 ? 1 : -1;
          objTemp.transform.Translate(new Vector3(0, 0, direction * planeSize * 3));
        } else {
          float direction = x1 > 0 ? 1 : -1;
          objTemp.transform.Translate(new Vector3(direction * planeSize * 3, 0, 0));
        }
      } else {
        // Objects are only switched on here; nothing in this class deactivates them.
        if (!objTemp.activeSelf) {
          objTemp.SetActive(true);
        }
      }
    }

  }
}
