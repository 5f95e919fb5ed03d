using UnityEngine;

/// <summary>
/// The player's plane: flies forward at speed/20 units a second, steered by the device's tilt, and ends on
/// a fuselage hit or when its LifeManager's life runs out.
/// </summary>
public class moveairplane : MonoBehaviour {

  public static float speed;
  public static float positiony;
  public bool hudChangingAcceleration;
  public bool accelerationUp;
  public bool gearUp;
  public bool turbinaLeftDamage;
  public bool turbinaRightDamage;
  public bool playerIsDead;

  private float maxSpeed = 800;
  private float landingSpeed = 300;
  // below the landing speed, so a plane lifts off with its gear down
  private float takeOffSpeed = 250;
  // degrees a second at full tilt
  private float turnRate = 60;
  private LifeManager lifeManager;

	// Use this for initialization
	void Start () {
    lifeManager = (LifeManager) gameObject.GetComponent("LifeManager");
	}

	// Update is called once per frame
	void Update () {
    positiony = transform.position.y;
    if (playerIsDead) return;
    if (lifeManager.life <= 0) {
      destruirAviao();
      return;
    }

    if (hudChangingAcceleration) {
      speed += accelerationUp ? 5 : -5;
    }
    // The gear down drags the plane back to the landing speed.
    if (!gearUp && speed > landingSpeed) {
      speed -= 1;
    }
    speed = Mathf.Clamp(speed, 0, maxSpeed);

    // Tilting sideways banks and turns; a burning engine pulls toward its side.
    float turn = Input.acceleration.x;
    if (turbinaLeftDamage) turn -= 0.3f;
    if (turbinaRightDamage) turn += 0.3f;
    // Tilting the top of the device toward the pilot raises the nose (a negative x angle).
    float pitch = Input.acceleration.y * 45;
    if (speed < takeOffSpeed && pitch < 0) pitch = 0;

    transform.eulerAngles = new Vector3(pitch, transform.eulerAngles.y + turn * turnRate * Time.deltaTime, -turn * 30);
    transform.Translate(0, 0, (speed / 20) * Time.deltaTime);
	}

  public void destruirAviao() {
    playerIsDead = true;
    MissionConfig.playerExplodiu = true;
    speed = 0;
  }
}
