/*
 * Three xUnit tests run scenery components through simulated frames and check what they visibly
 * change: a building's material, height and distance culling; ground tiles that jump ahead of an
 * aircraft; and night lighting that blinks, chases and rotates. Each test builds objects with
 * Make, sets component fields directly, advances Host by a number of frames and then asserts on
 * transforms, renderers and lights. The static ClickMission.indiceSelecionado is set before the
 * components are added, and the last test shows index 4 leaving the lights active while index 1
 * turns them off.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class SceneryTests : SceneTest {

  [Fact]
  public void ABuildingTakesANightMaterialAHeightAndHidesFarAway() {
    ClickMission.indiceSelecionado = 5;
    // The player starts 4000 units out on z, where the building is expected to stay hidden; moving
    // it to 3000 later must show the building.
    GameObject player = Make("Player", 0, 0, 4000);
    player.tag = "PlayerColider";
    GameObject building = Make("Building");
    building.AddComponent<Renderer>();
    CreateBuilding create = building.AddComponent<CreateBuilding>();
    Material[] night = new Material[10];
    for (int i = 0; i < 10; i++) night[i] = new Material();
    create.mat0Night = night[0]; create.mat1Night = night[1]; create.mat2Night = night[2]; create.mat3Night = night[3];
    create.mat4Night = night[4]; create.mat5Night = night[5]; create.mat6Night = night[6]; create.mat7Night = night[7];
    create.mat8Night = night[8]; create.mat9Night = night[9];
    Host.Frames(10);

    Assert.Contains(building.renderer.material, night);
    float tall = building.transform.localScale.y;
    Assert.InRange(tall, 1, 5);
    // The height must be a whole number from 1 to 5, and the main texture's y tiling must equal
    // it.
    Assert.Equal(tall, (int) tall);
    Assert.Equal(tall, building.renderer.material.GetTextureScale("_MainTex").y);
    Assert.False(building.renderer.enabled);

    player.transform.position = new Vector3(0, 0, 3000);
    Host.Frames(10);
    Assert.True(building.renderer.enabled);
  }

  [Fact]
  public void GroundTilesLeftBehindMoveAheadByThreeTileSizes() {
    GameObject aircraft = Make("Aircraft");
    ChangeActivness ground = Make("Ground").AddComponent<ChangeActivness>();
    ground.Aircraft = aircraft;
    ground.planeSize = 200;
    ground.maxDistance = 350;
    ground.obj0 = Make("Tile0", 0, 0, -200);
    ground.obj1 = Make("Tile1", 0, 0, 0);
    ground.obj2 = Make("Tile2", 0, 0, 200);
    // Tile2 is deactivated so the first frame can show that the component turns it back on.
    ground.obj2.SetActive(false);
    Host.Frame();
    Assert.True(ground.obj2.activeSelf);

    // With the aircraft at z 200, Tile0 at z -200 is 400 away, beyond maxDistance 350, so it jumps
    // ahead 3 × 200 to z 400, while Tile1 at 200 away stays put.
    aircraft.transform.position = new Vector3(0, 0, 200);
    Host.Frame();
    Assert.Equal(new Vector3(0, 0, 400), ground.obj0.transform.position);
    Assert.Equal(new Vector3(0, 0, 0), ground.obj1.transform.position);

    // Tile1 now lies 400 along x from the aircraft, so it moves 600 in -x and keeps z 0.
    aircraft.transform.position = new Vector3(-400, 0, 200);
    Host.Frame();
    Assert.Equal(new Vector3(-600, 0, 0), ground.obj1.transform.position);
  }

  [Fact]
  public void NightLightsBlinkingChasingAndTurningLights() {
    ClickMission.indiceSelecionado = 4;
    LightsAtNight night = Make("NightLights").AddComponent<LightsAtNight>();
    night.lights = Make("Lights");
    Pisca blink = Make("Blink").AddComponent<Pisca>();
    blink.vezes = 10;
    blink.luz = Make("Lamp").AddComponent<Light>();
    LuzPiscando chase = Make("Chase").AddComponent<LuzPiscando>();
    GameObject[] lights = new GameObject[9];
    for (int i = 0; i < 9; i++) {
      lights[i] = Make("Light" + i);
      lights[i].AddComponent<Renderer>();
    }
    chase.luz0 = lights[0]; chase.luz1 = lights[1]; chase.luz2 = lights[2]; chase.luz3 = lights[3]; chase.luz4 = lights[4];
    chase.luz5 = lights[5]; chase.luz6 = lights[6]; chase.luz7 = lights[7]; chase.luz8 = lights[8];
    Transform tower = Make("Tower").transform;
    tower.gameObject.AddComponent<GirarTorre>();

    Host.Frames(9);
    Assert.True(night.lights.activeSelf);
    // After nine frames the lights group is on but the lamp is still dark; it reaches 4.5 three
    // frames later and drops back two frames after that.
    Assert.Equal(0, blink.luz.intensity);
    Host.Frames(3);
    Assert.Equal(4.5f, blink.luz.intensity);
    Host.Frames(2);
    Assert.Equal(0, blink.luz.intensity);
    // By frame 14 the chase has moved from light 0 to light 1, and by frame 90 it is back on light
    // 0.
    Assert.Equal(Color.white, lights[1].renderer.material.color);
    Assert.Equal(Color.black, lights[0].renderer.material.color);
    Host.Frames(76);
    Assert.Equal(Color.white, lights[0].renderer.material.color);
    Assert.Equal(Color.black, lights[1].renderer.material.color);
    // The tower's yaw is compared to 270 degrees, rounded to two decimals.
    Assert.Equal(270, tower.eulerAngles.y, 2);

    ClickMission.indiceSelecionado = 1;
    LightsAtNight day = Make("DayLights").AddComponent<LightsAtNight>();
    day.lights = Make("Lights");
    Host.Frame();
    Assert.False(day.lights.activeSelf);
  }
}
