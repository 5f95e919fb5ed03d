/*
 * Drives the main menu's mission cards, the Play and back buttons and the loading scene, checking
 * ClickMission.indiceSelecionado and the level passed to Application.LoadLevel. Unlocks are
 * written to PlayerPrefs before the menu is built, since the cards read them when they start.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class MenuTests : SceneTest {

  [Fact]
  public void MissionCardsSelectTheUnlockedRunSlideAndAnswerTaps() {
    PlayerPrefs.SetInt("UNLOCK_2", 1);
    PlayerPrefs.SetInt("UNLOCK_4", 1);
    ClickMission[] cards = Scenes.BuildMainMenu();
    Host.Frames(60);

    Assert.Equal(2, ClickMission.indiceSelecionado);
    // Cards sit one unit apart with the selected card at 0.04: card index 1, mission 2, is there,
    // so index 0 is at -0.96 and index 4 at 3.04.
    Assert.Equal(-0.96f, cards[0].transform.position.x, 3);
    Assert.Equal(0.04f, cards[1].transform.position.x);
    Assert.Equal(3.04f, cards[4].transform.position.x, 3);
    Assert.True(cards[1].descricao.activeSelf);
    Assert.False(cards[0].descricao.activeSelf);
    Assert.False(cards[3].locked.renderer.enabled);
    Assert.True(cards[2].locked.renderer.enabled);

    // Tapping card index 3 at 2.04 selects mission 4; 60 frames slide the row two places, moving
    // card index 2 from 1.04 to -0.96, where a tap selects the locked mission 3 and hides Play.
    Host.Tap(2.04f, 0);
    Assert.Equal(4, ClickMission.indiceSelecionado);
    Assert.True(cards[3].descricao.activeSelf);
    Assert.True(cards[0].playButton.activeSelf);

    Host.Frames(60);
    Host.Tap(-0.96f, 0);
    Assert.Equal(3, ClickMission.indiceSelecionado);
    Assert.False(cards[0].playButton.activeSelf);
  }

  [Fact]
  public void PlayShowsTheLoadingOverlayAndLoadsTheSelectedMission() {
    PlayerPrefs.SetInt("UNLOCK_2", 1);
    PlayerPrefs.SetInt("UNLOCK_3", 1);
    ClickMission[] cards = Scenes.BuildMainMenu();
    ClickPlay play = (ClickPlay) cards[0].playButton.GetComponent("ClickPlay");
    Host.Frame();
    Assert.False(play.loading.activeSelf);

    // The tap lands on the Play button, which shows the loading overlay and loads the level for
    // the current selection.
    Host.Tap(0, -2);
    Assert.True(play.loading.activeSelf);
    Assert.Equal("Mayday", Application.loadedLevelName);
  }

  [Fact]
  public void BackToTheMenuOnlyFromThatExactObject() {
    Scenes.Scaffold();
    GameObject back = Scenes.Touchable("Back", 3, 3);
    back.AddComponent<LevelMenuAction>();
    Scenes.Touchable("Other", -3, 3);

    // Only the object carrying LevelMenuAction answers a tap; the other touchable object loads
    // nothing.
    Host.Tap(-3, 3);
    Assert.Equal("", Application.loadedLevelName);
    Host.Tap(3, 3);
    Assert.Equal("MainMenu", Application.loadedLevelName);
  }

  [Fact]
  public void LoadingSceneLoadsMidwayOnItsSecondFrame() {
    Make("Loader").AddComponent<LazyLoad>();
    Host.Frame();
    Assert.Equal("", Application.loadedLevelName);
    Host.Frame();
    Assert.Equal("Midway", Application.loadedLevelName);
  }
}
