/*
 * Covers mission setup and endings: MissionConfig picks the player's plane from PlayerPrefs,
 * Mission1 sets the mission number, start speed and night, MissionStop unlocks later missions on
 * arrival, and KillsCount and PlayerKill end a mission by loading MainMenu after a delay.
 * FlyLanding and AssertThePlayersEnd share the landing scene and the checks made on the player's
 * death.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class MissionTests : SceneTest {

  static MissionConfig Config(GameObject p51, int goal) {
    MissionConfig config = Make("MissionConfig").AddComponent<MissionConfig>();
    config.goalMissao = goal;
    config.planeP51 = p51;
    config.planeP47 = Make("P47");
    config.planeP40 = Make("P40");
    config.planeSpitfire = Make("Spitfire");
    config.planeF4U = Make("F4U");
    return config;
  }

  [Fact]
  public void TheChosenPlaneAloneIsActiveAndTagged() {
    // USER_PLANE 3 selects the Spitfire; every other plane is made inactive and loses its tag.
    PlayerPrefs.SetInt("USER_PLANE", 3);
    MissionConfig config = Config(Make("P51"), 15);
    Host.Frame();

    Assert.True(config.planeSpitfire.activeSelf);
    Assert.Equal("PlayerColider", config.planeSpitfire.tag);
    foreach (GameObject other in new[] { config.planeP51, config.planeP47, config.planeP40, config.planeF4U }) {
      Assert.False(other.activeSelf);
      Assert.Equal("", other.tag);
    }
  }

  [Fact]
  public void MissionStartSetsItsNumberStartSpeedAndNight() {
    Plane().gearUp = true;
    // Mission 3 starts at speed 700 by day; a second Mission1 with mission 5 then sets the speed
    // to 0 and night.
    Make("Mission").AddComponent<Mission1>().thisMission = 3;
    Host.Frame();
    Assert.Equal(3, ClickMission.indiceSelecionado);
    Assert.Equal(700, moveairplane.speed);
    Assert.False(Mission1.isNight());

    Make("Mission").AddComponent<Mission1>().thisMission = 5;
    Host.Frame();
    Assert.Equal(0, moveairplane.speed);
    Assert.True(Mission1.isNight());
  }

  [Fact]
  public void ArrivalAfterMissionSixUnlocksSevenAndEight() {
    ClickMission.indiceSelecionado = 6;
    moveairplane plane = Plane(0, 0, 60);
    // The end point sits at the origin: at 60 units nothing unlocks, at 40 units mission 6 unlocks
    // 7 and 8 and the menu loads.
    Make("EndPoint").AddComponent<MissionStop>();
    Host.Frame();
    Assert.Equal(0, PlayerPrefs.GetInt("UNLOCK_7"));

    plane.transform.position = new Vector3(0, 0, 40);
    Host.Frame();
    Assert.Equal(1, PlayerPrefs.GetInt("UNLOCK_7"));
    Assert.Equal(1, PlayerPrefs.GetInt("UNLOCK_8"));
    Assert.Equal("MainMenu", Application.loadedLevelName);
  }

  [Fact]
  public void EnemiesShotDownByThePlayerReachTheKillGoal() {
    moveairplane plane = Plane();
    Config(plane.gameObject, 2);
    KillsCount kills = Make("Hud").AddComponent<KillsCount>();
    kills.label = Scenes.Text("KillsLabel");
    kills.self = Scenes.Text("Kills");
    Gun(Make("Gun"), false);
    // Two enemies with life 1 lie ahead of the gun; ten frames give exactly two bullets, and one
    // is sent to each.
    GameObject first = Enemy(Make("Enemy", 0, 4, 100), 1), second = Enemy(Make("Enemy", 10, 4, 120), 1);

    Host.Frames(10);
    GameObject[] bullets = GameObject.FindGameObjectsWithTag("Bullet");
    Assert.Equal(2, bullets.Length);
    bullets[0].SendMessage("OnCollisionEnter", new Collision(first));
    bullets[1].SendMessage("OnCollisionEnter", new Collision(second));
    Host.Frames(2);
    Assert.Equal("2/2", kills.self.text);

    // The menu loads between 192 and 202 frames after the second kill, not sooner.
    Host.Frames(190);
    Assert.Equal("", Application.loadedLevelName);
    Host.Frames(10);
    Assert.Equal("MainMenu", Application.loadedLevelName);
  }

  static moveairplane FlyLanding() {
    UpdateVelocimetro hud;
    GameObject throttle, gear;
    Scenes.BuildLanding(out hud, out throttle, out gear);
    Host.Frame();
    // The landing scene tags the player's plane, so it is found by tag after one frame.
    return (moveairplane) GameObject.FindGameObjectWithTag("PlayerColider").GetComponent("moveairplane");
  }

  /// <summary>The plane stops and explodes, the best SCORE is kept, and MainMenu loads 200 frames later.</summary>
  static void AssertThePlayersEnd(moveairplane plane) {
    // A kill count of 3 against a stored SCORE of 1 leaves 3, the larger, written one frame after
    // the death.
    KillsCount.enemiesDestroyed = 3;
    PlayerPrefs.SetInt("SCORE", 1);
    Host.Frame();
    Assert.True(plane.playerIsDead);
    Assert.Equal(0, moveairplane.speed);
    Assert.Equal(1, Count("Explosion"));
    Host.Frame();
    Assert.Equal(3, PlayerPrefs.GetInt("SCORE"));
    Host.Frames(190);
    Assert.Equal("", Application.loadedLevelName);
    Host.Frames(10);
    Assert.Equal("MainMenu", Application.loadedLevelName);
  }

  [Fact]
  public void AFuselageHitEndsThePlayer() {
    moveairplane plane = FlyLanding();
    Camera follow = Make("PlaneCamera").AddComponent<Camera>();
    follow.gameObject.AddComponent<SmoothFollow>();
    plane.gameObject.AddComponent<PlayerKill>().cameraOnPlayer = follow;
    GameObject fuselage = Make("Fuselage");
    fuselage.AddComponent<VerificaVidaAviao>();
    Host.Frame();

    // A fuselage hit on the ground is enough to end the player.
    fuselage.SendMessage("OnCollisionEnter", new Collision(Make("Ground")));
    AssertThePlayersEnd(plane);
  }

  [Fact]
  public void EnemyBulletsRunningThePlanesLifeOutEndThePlayer() {
    moveairplane plane = FlyLanding();
    plane.gameObject.AddComponent<PlayerKill>().cameraOnPlayer = Make("PlaneCamera").AddComponent<Camera>();
    Host.Frame();
    ((LifeManager) plane.GetComponent("LifeManager")).life = 1;

    // With life set to 1, one enemy bullet brings it to 0 and ends the player.
    Bullet shot = (Bullet) Bullet().GetComponent("Bullet");
    shot.iAmEnemy = true;
    shot.gameObject.SendMessage("OnCollisionEnter", new Collision(plane.gameObject));
    AssertThePlayersEnd(plane);
  }
}
