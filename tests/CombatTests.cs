/*
 * Drives enemy fighters, the spawner, machine guns and the minimap through the shared scene and
 * checks what they do frame by frame. Each test builds its objects with the SceneTest helpers,
 * advances time with Host.Frame or Host.Frames, and reads back positions, tag counts and the
 * static counters on KillsCount and EnemySpawn, which the base constructor zeroes before every
 * test. Hits are dealt by sending OnCollisionEnter straight to a bullet rather than by moving it
 * into contact.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class CombatTests : SceneTest {

  /// <summary>
  /// Angle in degrees between the enemy's facing and the direction to the origin, where Plane()
  /// puts the player by default; it shrinks as the enemy turns toward the player.
  /// </summary>
  static float AngleToPlayer(GameObject enemy) {
    return Vector3.Angle(enemy.transform.forward, Vector3.zero - enemy.transform.position);
  }

  [Fact]
  public void AnEnemyChasesSmokesFallsCountsOneKillExplodesAndGoes() {
    Plane();
    GameObject enemy = Enemy(Make("Enemy", 100, 100, 100), 5);
    LifeManager life = (LifeManager) enemy.GetComponent("LifeManager");
    Host.Frame();
    float angle = AngleToPlayer(enemy);
    Vector3 start = enemy.transform.position;
    Host.Frames(40);
    Assert.True(AngleToPlayer(enemy) < angle - 10);
    Assert.True(Vector3.Distance(start, enemy.transform.position) > 10);
    Assert.Equal(0, Count("Smoke"));

    // Dropping life from 5 to 3 is the point at which smoke appears; at full life none is made.
    life.life = 3;
    Host.Frames(40);
    Assert.Equal(2, Count("Smoke"));

    life.life = 0;
    float height = enemy.transform.position.y;
    Host.Frames(20);
    Assert.True(enemy.transform.position.y < height - 3);
    // The kill is counted only once the fall is over, somewhere between 20 and 140 frames after
    // life reached 0, and only once: it is still 1 after the object is gone.
    Assert.Equal(0, KillsCount.enemiesDestroyed);
    Host.Frames(120);
    Assert.Equal(1, KillsCount.enemiesDestroyed);
    Assert.Equal(0, EnemySpawn.qtdeInimigos);
    Assert.Equal(1, Count("Explosion"));
    // GameObject equality against null is the engine's overloaded one, so a destroyed object
    // compares equal to null while the test's reference still exists; the object outlives its
    // explosion by up to 60 frames.
    Assert.False(enemy == null);
    Host.Frames(60);
    Assert.True(enemy == null);
    Assert.Equal(1, KillsCount.enemiesDestroyed);
    // No level is loaded, so losing an enemy does not end the mission.
    Assert.Equal("", Application.loadedLevelName);
  }

  [Fact]
  public void TheSpawnerAddsEnemiesUpToFourteenAndKeepsItsPlaceByTheHero() {
    moveairplane hero = Plane();
    EnemySpawn spawn = Make("Spawner", 50, 0, 80).AddComponent<EnemySpawn>();
    spawn.timeToSpawn = 10;
    spawn.heroi = hero.gameObject;
    spawn.enemy = Enemy(Host.Prefab("Enemy"), 5);
    // Three hundred frames are enough to reach the cap; the tagged objects and the static counter
    // must both stop at 14.
    Host.Frames(300);
    Assert.Equal(14, Count("EnemyColider"));
    Assert.Equal(14, EnemySpawn.qtdeInimigos);

    hero.transform.position = new Vector3(100, 0, 100);
    Host.Frame();
    // With the hero at the origin the spawner stood at (50, 0, 80); after the hero moves to (100,
    // 0, 100) it is expected at the hero's position plus (50, 100, 80).
    Assert.Equal(new Vector3(150, 100, 180), spawn.transform.position);
  }

  /// <summary>
  /// Prefab templates are not returned here, which the empty checks below rely on: the enemy gun's
  /// template has iAmEnemy false yet Bullets(false) is empty.
  /// </summary>
  static Bullet[] Bullets(bool enemy) {
    return System.Array.FindAll(Object.FindObjectsOfType<Bullet>(), b => b.iAmEnemy == enemy);
  }

  [Fact]
  public void GunsFireUnderTheirRuleAndBulletsHurtOnlyTheOtherSide() {
    moveairplane player = Plane();
    LifeManager playerLife = (LifeManager) player.GetComponent("LifeManager");
    GameObject enemy = Enemy(Make("Enemy", 0, 0, 100), 5);
    enemy.GetComponent<EnemyScirpt>().enabled = false;
    // Yaw 180 turns the enemy to face -z, toward the player at the origin, and with its steering
    // script disabled it holds that heading.
    enemy.transform.eulerAngles = new Vector3(0, 180, 0);
    LifeManager enemyLife = (LifeManager) enemy.GetComponent("LifeManager");
    Metralhadora enemyGun = Gun(enemy, true);
    // Thirteen frames give exactly two enemy shots; the fired copies are marked iAmEnemy while the
    // template keeps false.
    Host.Frames(13);
    Assert.Equal(2, Bullets(true).Length);
    Assert.False(((Bullet) enemyGun.projetil.GetComponent("Bullet")).iAmEnemy);
    Bullet shot = Bullets(true)[0];

    // An enemy bullet hitting an enemy leaves its life at 5; hitting the player takes one point,
    // to 9, and the bullet is gone by the next frame.
    shot.gameObject.SendMessage("OnCollisionEnter", new Collision(enemy));
    Assert.Equal(5, enemyLife.life);
    shot.gameObject.SendMessage("OnCollisionEnter", new Collision(player.gameObject));
    Assert.Equal(9, playerLife.life);
    Host.Frame();
    Assert.True(shot == null);

    int fired = Object.FindObjectsOfType<Bullet>().Length;
    // Off to the side at x 150, or 300 units ahead at z -200, the player draws no fire, so the
    // count taken before these moves must not grow; 50 frames later every bullet has expired.
    player.transform.position = new Vector3(150, 0, 0);
    Host.Frames(10);
    player.transform.position = new Vector3(0, 0, -200);
    Host.Frames(10);
    Assert.Equal(fired, Object.FindObjectsOfType<Bullet>().Length);
    Host.Frames(50);
    Assert.Empty(Object.FindObjectsOfType<Bullet>());

    player.transform.position = Vector3.zero;
    GameObject behind = Enemy(Make("EnemyBehind", 0, 0, -30), 5);
    behind.GetComponent<EnemyScirpt>().enabled = false;
    // The player gun at the origin faces +z; with the second enemy 30 units behind it fires
    // nothing, and once that enemy is 400 behind it shoots. A player bullet leaves the player at 9
    // and takes the front enemy from 5 to 4.
    Gun(Make("PlayerGun"), false);
    Host.Frames(20);
    Assert.Empty(Bullets(false));
    behind.transform.position = new Vector3(0, 0, -400);
    Host.Frames(10);
    Bullet own = Bullets(false)[0];
    own.gameObject.SendMessage("OnCollisionEnter", new Collision(player.gameObject));
    Assert.Equal(9, playerLife.life);
    own.gameObject.SendMessage("OnCollisionEnter", new Collision(enemy));
    Assert.Equal(4, enemyLife.life);
  }

  [Fact]
  public void TheMinimapPinsEnemiesToTheRimAlikeOnEverySide() {
    moveairplane hero = Plane();
    hero.transform.eulerAngles = new Vector3(0, 90, 0);
    // Fifteen marker slots are wired but only three objects carry the enemy tag, so markers 0 to 2
    // are shown and the rest hidden.
    CalculateMiniMapa map = Make("Minimap").AddComponent<CalculateMiniMapa>();
    map.heroi = hero.transform;
    GameObject[] markers = new GameObject[15];
    for (int i = 0; i < 15; i++) markers[i] = Make("Marker" + i);
    map.inimigo0 = markers[0]; map.inimigo1 = markers[1]; map.inimigo2 = markers[2]; map.inimigo3 = markers[3];
    map.inimigo4 = markers[4]; map.inimigo5 = markers[5]; map.inimigo6 = markers[6]; map.inimigo7 = markers[7];
    map.inimigo8 = markers[8]; map.inimigo9 = markers[9]; map.inimigo10 = markers[10]; map.inimigo11 = markers[11];
    map.inimigo12 = markers[12]; map.inimigo13 = markers[13]; map.inimigo14 = markers[14];
    map.airport1 = Scenes.Text("Airport1");
    map.airport2 = Scenes.Text("Airport2");
    Make("East", 8000, 0, 0).tag = "EnemyColider";
    Make("SouthEast", 8000, 0, -4000).tag = "EnemyColider";
    Make("West", -8000, 0, 0).tag = "EnemyColider";
    Host.Frame();

    // Markers sit on a rim of radius 5 at height 0.2 along each enemy's direction from the hero:
    // the enemy at (8000, 0, -4000) lies along (2, -1)/√5, giving 5·2/√5 = 4.472 and -5/√5 =
    // -2.236, and the one due west lands at x -5.
    Assert.Equal(new Vector3(5, 0.2f, 0), markers[0].transform.localPosition);
    Assert.Equal(4.472f, markers[1].transform.localPosition.x, 3);
    Assert.Equal(-2.236f, markers[1].transform.localPosition.z, 3);
    Assert.Equal(-5, markers[2].transform.localPosition.x, 3);
    Assert.Equal(0, markers[2].transform.localPosition.z, 3);
    Assert.Equal("8000 m", map.airport1.text);
    Assert.Equal("8000 m", map.airport2.text);
    Assert.True(markers[2].activeSelf);
    Assert.False(markers[3].activeSelf);
    // The hero's yaw of 90 turns the map 90 degrees about z; the airport labels reach (180, 180,
    // 0) only on the following frame.
    Assert.Equal(90, map.transform.eulerAngles.z, 3);
    Host.Frame();
    Assert.Equal(new Vector3(180, 180, 0), map.airport1.transform.eulerAngles);
    Assert.Equal(new Vector3(180, 180, 0), map.airport2.transform.eulerAngles);
  }
}
