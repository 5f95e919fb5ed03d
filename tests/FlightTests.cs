/*
 * Flies the player's plane and its cockpit controls in the shared scene: the tilt in
 * Input.acceleration steers it, touches on tagged objects work the throttle, gear and camera
 * buttons, and hits on engines or the ground start fires and explosions. Much of the state is
 * static, such as moveairplane.speed, GearAction.gearUp and ClickMission.indiceSelecionado, which
 * SceneTest resets, so each test sets the ones it needs before its first frame. Touch points match
 * the positions given to Scenes.Touchable, and a decoy with the same tag at another point checks
 * that only the touched object reacts.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class FlightTests : SceneTest {

  [Fact]
  public void ThePlaneFliesAtItsSpeedAndTheTiltSteersIt() {
    moveairplane plane = Plane(0, 10, 0);
    // Gear up lets the plane keep the speed set here; with the gear down a high speed is pulled
    // back, as the last block checks.
    plane.gearUp = true;
    moveairplane.speed = 500;
    // At speed 500 the plane moves 0.5 units along +z in one 0.02 s frame, and positiony records
    // its height of 10.
    Host.Frame();
    Assert.Equal(0.5f, plane.transform.position.z, 4);
    Assert.Equal(10f, moveairplane.positiony);

    // Tilt x 0.5 turns it right, so yaw lands between 1 and 90 and x grows; tilt y -0.5 makes it
    // climb.
    Input.acceleration = new Vector3(0.5f, -0.5f, 0);
    Host.Frames(20);
    Assert.InRange(plane.transform.eulerAngles.y, 1f, 90f);
    Assert.True(plane.transform.position.x > 0);
    Assert.True(plane.transform.position.y > 10.5f);

    // At speed 200 the same tilt no longer changes the height.
    moveairplane.speed = 200;
    float height = plane.transform.position.y;
    Host.Frames(20);
    Assert.Equal(height, plane.transform.position.y, 4);

    // With the gear down, a speed of 700 is brought to 690 over ten frames.
    plane.gearUp = false;
    moveairplane.speed = 700;
    Host.Frames(10);
    Assert.Equal(690, moveairplane.speed);
  }

  [Fact]
  public void TheThrottleLeverSpeedsUpAndSlowsDownThePlane() {
    Scenes.Scaffold();
    moveairplane.speed = 200;
    Plane();
    GameObject throttle = Scenes.Touchable("Throttle", -5, -3);
    throttle.tag = "Throttle";
    throttle.AddComponent<AudioSource>();
    Transform lever = Make("Lever", 0, 0.1f).transform;
    throttle.AddComponent<ThrottleAction>().alavanca = lever;
    TroteCockpit cockpit = Make("CockpitThrottle").AddComponent<TroteCockpit>();
    cockpit.alavancaPrincipal = lever;
    cockpit.alavanca = Make("CockpitLever").transform;
    Scenes.Touchable("Other", 5, 5).tag = "Throttle";
    // The decoy carries the Throttle tag too but is not the touched lever, so the speed stays at
    // 200.
    Host.Touch(TouchPhase.Began, 5, 5);
    Host.Touch(TouchPhase.Moved, 5, 7, 3);
    Assert.Equal(200, moveairplane.speed);

    // Dragging up two screen units from the press point raises the speed from 200 into 230 to 250
    // and moves both the lever and its cockpit copy from 0.1 to 0.3.
    Host.Touch(TouchPhase.Began, -5, -3);
    Host.Touch(TouchPhase.Moved, -5, -1, 9);
    Assert.InRange(moveairplane.speed, 230, 250);
    Assert.Equal(0.3f, lever.localPosition.y);
    Assert.Equal(0.3f, cockpit.alavanca.localPosition.y);

    // On release the lever returns to 0.1 within five frames while the speed keeps what the drag
    // set.
    Host.Touch(TouchPhase.Ended, -5, -1);
    Input.ClearTouch();
    float speed = moveairplane.speed;
    Host.Frames(5);
    Assert.Equal(0.1f, lever.localPosition.y);
    Assert.Equal(speed, moveairplane.speed);

    // Dragging down from the same point lowers the speed by more than 30 and both levers sit at
    // -0.2.
    Host.Touch(TouchPhase.Began, -5, -3);
    Host.Touch(TouchPhase.Moved, -5, -5, 9);
    Assert.True(moveairplane.speed < speed - 30);
    Assert.Equal(-0.2f, lever.localPosition.y);
    Assert.Equal(-0.2f, cockpit.alavanca.localPosition.y);
  }

  [Fact]
  public void ATapTogglesTheGearAndTheLegsTurnToTheirStops() {
    Scenes.Scaffold();
    moveairplane plane = Plane();
    GameObject gear = Scenes.Touchable("Gear", 5, -3);
    gear.tag = "Gear";
    gear.AddComponent<AudioSource>();
    GameObject lever = Make("GearLever", 0, -0.2f);
    lever.AddComponent<AudioSource>();
    gear.AddComponent<GearAction>().lever = lever.transform;
    GearP47 p47 = Make("P47").AddComponent<GearP47>();
    p47.left = Make("Left").transform;
    p47.right = Make("Right").transform;
    p47.front = Make("Front").transform;
    GearSpitfire spitfire = Make("Spitfire").AddComponent<GearSpitfire>();
    spitfire.left = Make("Left").transform;
    spitfire.right = Make("Right").transform;
    TremDePouso legs = Make("Legs").AddComponent<TremDePouso>();
    legs.left = Make("Left").transform;
    legs.right = Make("Right").transform;
    Scenes.Touchable("Other", 0, 5).tag = "Gear";
    // A tap on the decoy leaves the gear down.
    Host.Tap(0, 5);
    Assert.False(GearAction.gearUp);

    // Two taps in a row count as one toggle: gearUp ends true, each sound plays once, and the
    // plane's own gearUp follows GearAction.gearUp.
    Host.Tap(5, -3);
    Host.Tap(5, -3);
    Assert.True(GearAction.gearUp);
    Assert.True(plane.gearUp);
    Assert.Equal(1, gear.audio.playCount);
    Assert.Equal(1, lever.audio.playCount);
    // After 500 frames the lever has reached 0.1 and every leg its stop; the P47 and Spitfire sets
    // mirror each other, the P47 showing 75 and 285 when up and the Spitfire when down, where 285
    // = 360 - 75 is the same turn the other way.
    Host.Frames(500);
    Assert.Equal(0.1f, lever.transform.localPosition.y, 2);
    Assert.Equal(new Vector3(0, 0, 75), p47.left.localEulerAngles);
    Assert.Equal(new Vector3(0, 0, 285), p47.right.localEulerAngles);
    Assert.Equal(new Vector3(75, 0, 0), p47.front.localEulerAngles);
    Assert.Equal(new Vector3(0, 0, 0), spitfire.left.localEulerAngles);
    Assert.Equal(new Vector3(0, 0, 188), legs.left.localEulerAngles);
    Assert.Equal(new Vector3(0, 0, 350), legs.right.localEulerAngles);

    // One tap after the legs have settled toggles back to gear down.
    Host.Tap(5, -3);
    Host.Frames(500);
    Assert.False(plane.gearUp);
    Assert.Equal(-0.2f, lever.transform.localPosition.y, 2);
    Assert.Equal(new Vector3(0, 0, 0), p47.left.localEulerAngles);
    Assert.Equal(new Vector3(0, 0, 75), spitfire.left.localEulerAngles);
    Assert.Equal(new Vector3(0, 0, 285), spitfire.right.localEulerAngles);
    Assert.Equal(new Vector3(0, 0, 270), legs.left.localEulerAngles);
  }

  [Fact]
  public void ATapSwapsTheCamerasAndTheSunFollowsTheRoll() {
    Scenes.Scaffold();
    moveairplane plane = Plane(0, 0, 50);
    plane.gearUp = true;
    Camera planeCamera = Make("PlaneCamera").AddComponent<Camera>();
    planeCamera.gameObject.AddComponent<SmoothFollow>().target = plane.transform;
    GameObject button = Scenes.Touchable("CameraButton", 3, 3);
    button.tag = "CameraButton";
    CameraChangeAction change = button.AddComponent<CameraChangeAction>();
    change.isMain = true;
    change.tipeOfCam = Scenes.Text("CameraLabel");
    change.airplane = Make("PlaneModel");
    change.cameraPlane = planeCamera;
    change.cameraCockpit = Make("CockpitCamera").AddComponent<Camera>();
    change.cockpitLayer = Make("CockpitLayer");
    Light sun = Make("Sun").AddComponent<Light>();
    Make("Effects").AddComponent<CockpitEffects>().sunLight = sun;

    // Two frames let the button set its starting state: follow camera on, cockpit camera off,
    // model shown, and the label naming the view a tap will bring; SmoothFollow keeps the camera
    // behind and above the plane at z 50.
    Host.Frames(2);
    Assert.True(planeCamera.enabled);
    Assert.False(change.cameraCockpit.enabled);
    Assert.True(change.airplane.activeSelf);
    Assert.False(change.cockpitLayer.activeSelf);
    Assert.Equal("Cockpit", change.tipeOfCam.text);
    Assert.True(planeCamera.transform.position.z < 50 && planeCamera.transform.position.y > 0);
    Scenes.Touchable("Other", -3, 3).tag = "CameraButton";
    Host.Tap(-3, 3);
    Assert.True(planeCamera.enabled);

    // A tap on the button swaps every part at once: cameras, model, cockpit layer and label.
    Host.Tap(3, 3);
    Assert.False(planeCamera.enabled);
    Assert.True(change.cameraCockpit.enabled);
    Assert.False(change.airplane.activeSelf);
    Assert.True(change.cockpitLayer.activeSelf);
    Assert.Equal("Plane", change.tipeOfCam.text);
    // Ten frames pass before the next tap, which swaps back.
    Host.Frames(10);
    Host.Tap(3, 3);
    Assert.True(planeCamera.enabled);
    Assert.Equal("Cockpit", change.tipeOfCam.text);

    // Full left tilt rolls the plane so the z of its local rotation quaternion exceeds 0.2, and
    // CockpitEffects copies that value into the sun's local x.
    Input.acceleration = new Vector3(-1, 0, 0);
    Host.Frame();
    Assert.True(plane.transform.localRotation.z > 0.2f);
    Assert.Equal(plane.transform.localRotation.z, sun.transform.localPosition.x);
  }

  [Fact]
  public void TheHudShowsSpeedHeightAndEngineVolume() {
    moveairplane plane = Plane(0, 12.3f, 0);
    moveairplane.speed = 250;
    UpdateVelocimetro hud = Make("Hud").AddComponent<UpdateVelocimetro>();
    hud.texto = Scenes.Text("Speed");
    hud.altimetro = Scenes.Text("Height");
    hud.som = hud.gameObject.AddComponent<AudioSource>();
    // Speed 250 reads "100.00 km/h" and height 12.3 reads "123 m", with the engine volume at
    // 0.5125.
    Host.Frame();
    Assert.Equal("100.00 km/h", hud.texto.text);
    Assert.Equal("123 m", hud.altimetro.text);
    Assert.Equal(0.5125f, hud.som.volume, 4);

    // Below the ground the altimeter shows "0 m" rather than a negative figure.
    plane.transform.position = new Vector3(0, -5, 0);
    Host.Frames(2);
    Assert.Equal("0 m", hud.altimetro.text);
  }

  [Fact]
  public void ThePropellerSpinsWithSpeedAndWindsDownAtRest() {
    Transform propeller = Make("Propeller").transform;
    propeller.gameObject.AddComponent<GirarHelice>();
    moveairplane.speed = 200;
    // At speed 200 the propeller turns 11 degrees in one frame; at speed 0 it keeps turning for a
    // while and is still by 250 frames later.
    Host.Frame();
    Assert.Equal(11f, propeller.localEulerAngles.z, 3);

    moveairplane.speed = 0;
    Host.Frame();
    Assert.NotEqual(11f, propeller.localEulerAngles.z, 3);
    Host.Frames(250);
    float angle = propeller.localEulerAngles.z;
    Host.Frame();
    Assert.Equal(angle, propeller.localEulerAngles.z);
  }

  [Fact]
  public void AHitSetsAnEngineBurningAndThePlanePullsThatWay() {
    moveairplane plane = Plane();
    plane.gearUp = true;
    moveairplane.speed = 300;
    // Both engines share the template tagged "Fire", so Count("Fire") counts the copies they make.
    Transform fire = Prefab("Fire").transform;
    TurbinaOnFire left = Make("LeftEngine").AddComponent<TurbinaOnFire>();
    left.iAmLeft = true;
    left.explosionPrefab = fire;
    TurbinaOnFire right = Make("RightEngine").AddComponent<TurbinaOnFire>();
    right.explosionPrefab = fire;
    GameObject wing = Make("RightWing");
    // The wing passes a hit on to the right engine it is given.
    wing.AddComponent<AsaOnFire>().turbina = right;
    Host.Frame();

    wing.SendMessage("OnCollisionEnter", new Collision(Make("Shot")));
    Assert.True(plane.turbinaRightDamage);
    // A burning engine leaves one Fire per frame, 100 in 100 frames, and pulls the plane's yaw
    // into 1 to 90; the damage clears between 100 and 201 frames after the hit.
    Host.Frames(100);
    Assert.Equal(100, Count("Fire"));
    Assert.InRange(plane.transform.eulerAngles.y, 1f, 90f);
    Host.Frames(101);
    Assert.False(plane.turbinaRightDamage);

    left.gameObject.SendMessage("OnCollisionEnter", new Collision(Make("Shot")));
    Assert.True(plane.turbinaLeftDamage);
    Host.Frames(201);
    Assert.False(plane.turbinaLeftDamage);

    // With mission 3 selected, the left engine catches fire within 400 frames with no hit, and
    // only that engine.
    ClickMission.indiceSelecionado = 3;
    Host.Frames(400);
    Assert.True(plane.turbinaLeftDamage);
    Assert.False(plane.turbinaRightDamage);
  }

  [Fact]
  public void GroundContactAfterAHundredFramesExplodesAtTheContactPoint() {
    GameObject plane = Make("Plane");
    plane.AddComponent<AudioSource>();
    plane.AddComponent<TouchThefloor>().explosionPrefab = Prefab("Explosion").transform;
    Collision contact = new Collision(Make("Ground"), new ContactPoint(new Vector3(1, 0, 2), new Vector3(0, 1, 0)));
    // Contact during the first 100 frames is ignored and no sound plays; from frame 101 the same
    // contact plays the sound and puts the explosion at the contact point (1, 0, 2).
    Host.Frames(100);
    plane.SendMessage("OnCollisionEnter", contact);
    Assert.Equal(0, plane.audio.playCount);

    Host.Frame();
    plane.SendMessage("OnCollisionEnter", contact);
    Assert.Equal(1, plane.audio.playCount);
    GameObject explosion = GameObject.FindGameObjectWithTag("Explosion");
    Assert.Equal(new Vector3(1, 0, 2), explosion.transform.position);
  }
}
