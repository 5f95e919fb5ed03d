// The objects that the main menu and the Landing scene hold, built in code as a scene would hold them.
// The start (Program) and the tests use them.
using UnityEngine;

public static class Scenes {

  public static GameObject Make(string name, float x = 0, float y = 0, float z = 0) {
    GameObject obj = new GameObject(name);
    obj.transform.position = new Vector3(x, y, z);
    return obj;
  }

  /// <summary>An object that a tap's ray can hit.</summary>
  public static GameObject Touchable(string name, float x, float y) {
    GameObject obj = Make(name, x, y);
    obj.AddComponent<Collider>();
    return obj;
  }

  public static TextMesh Text(string name) {
    GameObject obj = Make(name);
    obj.AddComponent<Renderer>();
    return obj.AddComponent<TextMesh>();
  }

  /// <summary>A plane root: 10 lives that end in this explosion, and its controller.</summary>
  public static moveairplane Plane(string name, GameObject explosion, float x = 0, float y = 0, float z = 0) {
    GameObject plane = Make(name, x, y, z);
    plane.AddComponent<AudioSource>();
    LifeManager life = plane.AddComponent<LifeManager>();
    life.life = 10;
    life.explosionParticle = explosion;
    return plane.AddComponent<moveairplane>();
  }

  public static void Scaffold() {
    Make("Camera", 0, 0, -10).AddComponent<Camera>();
    Make("TouchManager").AddComponent<TGTouchManager>();
  }

  public static ClickMission[] BuildMainMenu() {
    Scaffold();
    GameObject play = Touchable("PlayButton", 0, -2);
    play.transform.localScale = new Vector3(1, 0.5f, 1);
    ClickPlay clickPlay = play.AddComponent<ClickPlay>();
    clickPlay.loading = Make("Loading");
    ClickMission[] cards = new ClickMission[8];
    for (int i = 0; i < 8; i++) {
      GameObject card = Touchable("Card" + (i + 1), i, 0);
      card.transform.localScale = new Vector3(0.9f, 1.2f, 0.1f);
      cards[i] = card.AddComponent<ClickMission>();
      cards[i].indiceMissao = i + 1;
      cards[i].locked = Make("Lock" + (i + 1));
      cards[i].locked.AddComponent<Renderer>();
      cards[i].descricao = Make("Description" + (i + 1));
      cards[i].playButton = play;
    }
    return cards;
  }

  public static void BuildLanding(out UpdateVelocimetro hud, out GameObject throttle, out GameObject gear) {
    Scaffold();
    GameObject explosion = Host.Prefab("Explosion");
    explosion.tag = "Explosion";
    MissionConfig config = Make("MissionConfig").AddComponent<MissionConfig>();
    config.missionName = "Landing";
    GameObject[] planes = new GameObject[5];
    for (int i = 0; i < 5; i++) {
      planes[i] = Plane("Plane" + i, explosion, 0, 2).gameObject;
    }
    config.planeP51 = planes[0]; config.planeP47 = planes[1]; config.planeP40 = planes[2];
    config.planeSpitfire = planes[3]; config.planeF4U = planes[4];
    Make("Mission").AddComponent<Mission1>().thisMission = 1;

    hud = Make("Hud").AddComponent<UpdateVelocimetro>();
    hud.texto = Text("Speed");
    hud.altimetro = Text("Height");
    hud.som = hud.gameObject.AddComponent<AudioSource>();
    KillsCount kills = hud.gameObject.AddComponent<KillsCount>();
    kills.label = Text("KillsLabel");
    kills.self = Text("Kills");

    throttle = Touchable("Throttle", -5, -3);
    throttle.tag = "Throttle";
    throttle.AddComponent<AudioSource>();
    throttle.AddComponent<ThrottleAction>().alavanca = Make("ThrottleLever", -5, 0.1f).transform;
    gear = Touchable("Gear", 5, -3);
    gear.tag = "Gear";
    gear.AddComponent<AudioSource>();
    GameObject gearLever = Make("GearLever", 5, -0.2f);
    gearLever.AddComponent<AudioSource>();
    gear.AddComponent<GearAction>().lever = gearLever.transform;
    Make("EndPoint", 0, 20, 400).AddComponent<MissionStop>();
  }

}
