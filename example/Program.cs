// The start: does the host's part of one short run, as Unity would. It builds (Scenes) the objects that
// the main menu and the Landing scene hold, drives the frames, taps, drags and tilt, and prints what the
// game's scripts show.
using System;
using UnityEngine;

static class Program {

  static void TapCard(ClickMission card, GameObject play) {
    Host.Tap(card.transform.position.x, 0);
    Console.WriteLine("Tapped card {0}: selected {1}, its description shown: {2}, play button shown: {3}",
      card.indiceMissao, ClickMission.indiceSelecionado, card.descricao.activeSelf, play.activeSelf);
    Host.Frames(80);
  }

  static void Main() {
    ClickMission[] cards = Scenes.BuildMainMenu();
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
    Scenes.BuildLanding(out hud, out throttle, out gear);
    Host.Frames(2);
    Console.WriteLine("Landing: speed {0}, height {1}", hud.texto.text, hud.altimetro.text);

    Host.Tap(gear.transform.position.x, gear.transform.position.y);
    Console.WriteLine("Tapped the gear: gear up {0}", GearAction.gearUp);
    Host.Touch(TouchPhase.Began, -5, -3);
    Host.Touch(TouchPhase.Moved, -5, -1, 20);
    Host.Touch(TouchPhase.Ended, -5, -1);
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
