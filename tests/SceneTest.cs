using UnityEngine;
using Xunit;
using static Scenes;

// The tests share the stand-in's one scene and the game's static state: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, with the game's static state as a fresh start has it.</summary>
public abstract class SceneTest {

  protected SceneTest() {
    Host.Reset();
    ClickMission.indiceSelecionado = 1;
    KillsCount.enemiesDestroyed = 0;
    EnemySpawn.qtdeInimigos = 0;
    MissionConfig.playerExplodiu = false;
    GearAction.gearUp = false;
    ThrottleAction.changingThrottle = false;
    moveairplane.speed = 0;
    UIItemSlot.heldItem = null;
  }

  protected static GameObject Prefab(string tag) {
    GameObject prefab = Host.Prefab(tag);
    prefab.tag = tag;
    return prefab;
  }

  /// <summary>The player's plane root, as MissionConfig tags it.</summary>
  protected static moveairplane Plane(float x = 0, float y = 0, float z = 0) {
    moveairplane plane = Scenes.Plane("Plane", Prefab("Explosion"), x, y, z);
    plane.tag = "PlayerColider";
    return plane;
  }

  /// <summary>Gives an object what an enemy fighter has.</summary>
  protected static GameObject Enemy(GameObject enemy, int life) {
    enemy.tag = "EnemyColider";
    enemy.AddComponent<AudioSource>();
    LifeManager manager = enemy.AddComponent<LifeManager>();
    manager.life = life;
    manager.explosionParticle = Prefab("Explosion");
    manager.toDestroy = enemy;
    EnemyScirpt script = enemy.AddComponent<EnemyScirpt>();
    script.deadParticle = Prefab("Smoke");
    script.enemyMesh = Make("EnemyMesh");
    return enemy;
  }

  protected static GameObject Bullet() {
    GameObject bullet = Prefab("Bullet");
    bullet.AddComponent<Rigidbody>();
    bullet.AddComponent<Collider>();
    bullet.AddComponent<Bullet>();
    return bullet;
  }

  protected static Metralhadora Gun(GameObject owner, bool isEnemy) {
    owner.AddComponent<AudioSource>();
    Metralhadora gun = owner.AddComponent<Metralhadora>();
    gun.isEnemy = isEnemy;
    gun.projetil = Bullet();
    gun.particulaExplosao = Prefab("Explosion");
    return gun;
  }

  protected static int Count(string tag) {
    return GameObject.FindGameObjectsWithTag(tag).Length;
  }
}
