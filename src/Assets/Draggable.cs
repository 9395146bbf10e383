/*
 * Lets the player drag a 2D physics body with the mouse, then snaps it to the nearest of the
 * center points on release. Mouse down makes the body dynamic and stores the grab offset and
 * rotation; each drag frame pulls the body toward the cursor and spins it about the grab offset.
 * Mouse up sets a flag that Update reads to snap and freeze the body.
 */
using System.Linq;
using UnityEngine;

public class Draggable : MonoBehaviour
{
  public Vector2[] centers;
  Vector2 difference = Vector2.zero;
  Vector2 clickPoint = Vector2.zero;
  float clickAngle;
  bool settling;
  public static float AngleInRad(Vector2 vec1, Vector2 vec2)
  {
    return Mathf.Atan2(vec2.y - vec1.y, vec2.x - vec1.x);
  }

  void OnMouseDown()
  {
    this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
    clickPoint = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition) - (Vector2)this.transform.position;
    // Degrees to radians, e.g. 90 becomes π/2.
    clickAngle = Mathf.PI * this.transform.eulerAngles.z / 180;
    Debug.Log("clickPoint=" + clickPoint + ", clickAngle=" + clickAngle);
  }
  void OnMouseDrag()
  {
    // Calculate angle
    var angle = Mathf.PI * this.transform.eulerAngles.z / 180;

    // Turns the stored offset by the rotation since the grab, so it tracks the same spot on the
    // body.
    var clickPointRotated = RotateVector2(clickPoint, angle - clickAngle);

    // Do the moving part
    difference = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition) - (Vector2)this.transform.position - clickPointRotated;

    var k = 1.6f;
    this.GetComponent<Rigidbody2D>().velocity = difference * k;

    // https://en.wikipedia.org/wiki/Cross_product#Matrix_notation_2
    var torque = difference.y * clickPointRotated.x - difference.x * clickPointRotated.y;
    var k2 = 1f;
    this.GetComponent<Rigidbody2D>().AddTorque(k2 * torque);
    Debug.Log("diff=" + difference + ", t.r.z=" + angle + ", CPRot=" + clickPointRotated + ", torque=" + torque);
  }
  void OnMouseUp()
  {
    settling = true;
  }

  Vector2 RotateVector2(Vector2 v, float angle)
  {
    return new Vector2(v.x * Mathf.Cos(angle) - v.y * Mathf.Sin(angle), v.x * Mathf.Sin(angle) + v.y * Mathf.Cos(angle));
  }

  bool Settle()
  {
    // Go to the nearest center
    if (centers.Length > 0)
    {
      // With no centers the position is left alone.
      this.transform.position = centers.OrderBy(center => (center - (Vector2)this.transform.position).magnitude).First();
    }
    return false;
  }

  // Update is called once per frame
  void Update()
  {
    if (settling)
    {
      // Settle returns false, so the body turns static on the first frame after release.
      if (!Settle())
      {
        settling = false;
        this.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
      }
    }
  }
}
