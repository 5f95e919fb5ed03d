// The start: does the host's part of one short run, as Unity would. It builds in code the objects that
// the main menu and the Landing scene hold, drives the frames, taps, drags and tilt, and prints what the
// game's scripts show.
using System;
using UnityEngine;

static class Program {

  static GameObject Make(string name, float x, float y, bool touchable = false) {
    GameObject obj = new GameObject(name);
    obj.transform.position = new Vector3(x, y, 0);
    if (touchable) obj.AddComponent<Collider>();
    return obj;
  }

  static TextMesh Text(string name) {
    GameObject obj = Make(name, 0, 0);
    obj.AddComponent<Renderer>();
    return obj.AddComponent<TextMesh>();
  }

  static void Scaffold() {
    Make("Camera", 0, 0).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
    Make("TouchManager", 0, 0).AddComponent<TGTouchManager>();
  }

  static ClickMission[] BuildMainMenu() {
    Scaffold();
    GameObject play = Make("PlayButton", 0, -2, true);
    play.transform.localScale = new Vector3(1, 0.5f, 1);
    ClickPlay clickPlay = play.AddComponent<ClickPlay>();
    clickPlay.loading = Make("Loading", 0, 0);
    ClickMission[] cards = new ClickMission[8];
    for (int i = 0; i < 8; i++) {
      GameObject card = Make("Card" + (i + 1), i, 0, true);
      card.transform.localScale = new Vector3(0.9f, 1.2f, 0.1f);
      cards[i] = card.AddComponent<ClickMission>();
      cards[i].indiceMissao = i + 1;
      cards[i].locked = Make("Lock" + (i + 1), 0, 0);
      cards[i].locked.AddComponent<Renderer>();
      cards[i].descricao = Make("Description" + (i + 1), 0, 0);
      cards[i].playButton = play;
    }
    return cards;
  }

  static void TapCard(ClickMission card, GameObject play) {
    Host.Tap(card.transform.position.x, 0);
    Console.WriteLine("Tapped card {0}: selected {1}, its description shown: {2}, play button shown: {3}",
      card.indiceMissao, ClickMission.indiceSelecionado, card.descricao.activeSelf, play.activeSelf);
    Host.Frames(80);
  }

  static void BuildLanding(out UpdateVelocimetro hud, out GameObject throttle, out GameObject gear) {
    Scaffold();
    GameObject explosion = Host.Prefab("Explosion");
    MissionConfig config = Make("MissionConfig", 0, 0).AddComponent<MissionConfig>();
    config.missionName = "Landing";
    GameObject[] planes = new GameObject[5];
    for (int i = 0; i < 5; i++) {
      planes[i] = Make("Plane" + i, 0, 2);
      planes[i].AddComponent<AudioSource>();
      LifeManager life = planes[i].AddComponent<LifeManager>();
      life.life = 10;
      life.explosionParticle = explosion;
      planes[i].AddComponent<moveairplane>();
    }
    config.planeP51 = planes[0]; config.planeP47 = planes[1]; config.planeP40 = planes[2];
    config.planeSpitfire = planes[3]; config.planeF4U = planes[4];
    Make("Mission", 0, 0).AddComponent<Mission1>().thisMission = 1;

    hud = Make("Hud", 0, 0).AddComponent<UpdateVelocimetro>();
    hud.texto = Text("Speed");
    hud.altimetro = Text("Height");
    hud.som = hud.gameObject.AddComponent<AudioSource>();
    KillsCount kills = hud.gameObject.AddComponent<KillsCount>();
    kills.label = Text("KillsLabel");
    kills.self = Text("Kills");

    throttle = Make("Throttle", -5, -3, true);
    throttle.tag = "Throttle";
    throttle.AddComponent<AudioSource>();
    throttle.AddComponent<ThrottleAction>().alavanca = Make("ThrottleLever", -5, 0.1f).transform;
    gear = Make("Gear", 5, -3, true);
    gear.tag = "Gear";
    gear.AddComponent<AudioSource>();
    GameObject gearLever = Make("GearLever", 5, -0.2f);
    gearLever.AddComponent<AudioSource>();
    gear.AddComponent<GearAction>().lever = gearLever.transform;
    Make("EndPoint", 0, 8).AddComponent<MissionStop>().transform.position = new Vector3(0, 20, 400);
  }

  static void Main() {
    ClickMission[] cards = BuildMainMenu();
    GameObject play = cards[0].playButton;
    Host.Frames(5);
    Console.WriteLine("Main menu: mission {0} selected", ClickMission.indiceSelecionado);
    TapCard(cards[2], play);
    TapCard(cards[0], play);
    Host.Tap(play.transform.position.x, play.transform.position.y);
    Console.WriteLine("Tapped play: loading shown: {0}, level loaded: {1}",
      ((ClickPlay) play.GetComponent("ClickPlay")).loading.activeSelf, Application.loadedLevelName);
    if (Application.loadedLevelName != "Landing") return;

    UpdateVelocimetro hud;
    GameObject throttle, gear;
    BuildLanding(out hud, out throttle, out gear);
    Host.Frames(2);
    Console.WriteLine("Landing: speed {0}, height {1}", hud.texto.text, hud.altimetro.text);

    Host.Tap(gear.transform.position.x, gear.transform.position.y);
    Console.WriteLine("Tapped the gear: gear up {0}", GearAction.gearUp);
    Input.SetTouch(TouchPhase.Began, new Vector2(-5, -3));
    Host.Frame();
    Input.SetTouch(TouchPhase.Moved, new Vector2(-5, -1));
    Host.Frames(20);
    Input.SetTouch(TouchPhase.Ended, new Vector2(-5, -1));
    Host.Frame();
    Input.ClearTouch();
    Console.WriteLine("Dragged the throttle up: speed {0}", hud.texto.text);

    for (int frame = 1; frame <= 2000 && Application.loadedLevelName == "Landing"; frame++) {
      Input.acceleration = new Vector3(0, frame < 100 ? -0.3f : 0, 0);
      Host.Frame();
      if (frame % 100 == 0) Console.WriteLine("Frame {0}: speed {1}, height {2}", frame, hud.texto.text, hud.altimetro.text);
    }
    Console.WriteLine("Level loaded: {0}; mission 2 unlocked: {1}", Application.loadedLevelName, PlayerPrefs.GetInt("UNLOCK_2") == 1);
  }
}
