/*
 * Plays real levels and checks what the level scripts do at run time: sighting polls into shared
 * data, hero speed, revive timing, freezing by key, camera follow and zoom, screen masks, hero and
 * item skills, and the in-game menus. Level goes through the map's confirm path, so the level
 * reads the same singletons a player's choice would set. Only switches off creatures and clears
 * the cached Monster and AllChicks lists, so the next poll has to gather them again. Timings are
 * checked by waiting until just before and just after each expected moment.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    const string UI = Scenes.LevelUI;

    /// <summary>The map, then a level of it, as the confirm button loads it.</summary>
    static void Level(int mode = 1, int index = 2, int hero = 0)
    {
        // The hero is set before the map. Thirty lives with a fresh stamp cover the level cost,
        // and three frames let the level start.
        Data_Singleton.selectedHeroIndex = hero;
        Singleton_GameCurrency.crrtLife = 30;
        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
        Map();
        var main = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
        main.LoadSpecificLevel(mode, index, 0);
        main.ConfirmLoadLevel();
        Host.Frames(3);
    }

    /// <summary>
    /// Names of the creature objects under the monster root. Only disables every name it is not
    /// given.
    /// </summary>
    static readonly string[] Creatures = { "Alstair", "Gemy", "Hedge", "Mummy" };

    /// <summary>Leaves only the named creatures of the level, polled afresh.</summary>
    static Animal_Status[] Only(params string[] kept)
    {
        foreach (var c in Creatures.Except(kept)) Find("GamePlay/Monster/" + c).SetActive(false);
        // Clearing the cached lists makes the next poll rebuild them. The later Monster.Length of
        // 2 shows that the rebuild sees only the active creatures.
        GamePlaySingletonData.Monster = null;
        GamePlaySingletonData.AllChicks = null;
        // Returns the status components in the order of the given names, so callers index them by
        // that order.
        return kept.Select(c => Find("GamePlay/Monster/" + c).GetComponentInChildren<Animal_Status>()).ToArray();
    }

    [Fact]
    public void ALevelLoadedAloneSpawnsTheGameManager()
    {
        // Loading a level without the map first still creates a GameManager, and the player is the
        // default Chick_Dumb.
        Application.LoadLevel("Level_3_4");
        Host.Frames(3);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType(typeof(GameManager)));
        Assert.Equal("Chick_Dumb", GamePlaySingletonData.MainPlayer.name);
    }

    [Fact]
    public void TheConfirmedLevelIsTheOneTheLevelScriptsRead()
    {
        Level(2, 3);
        Assert.Equal("Level_2_3", Application.loadedLevelName);
        Assert.Equal(2, Level_Singleton._levelMode);
        Assert.Equal(3, Level_Singleton._currentLevelIndex);
        Assert.Equal(0, Level_Singleton._currentLevelSecondaryIndex);
    }

    [Fact]
    public void SightingsArePolledAndTheFirstOneLatches()
    {
        Level();
        var guard = Only("Mummy")[0];
        // A poll picks up the sighting within 0.35 s. When the sighting ends, the live flag clears
        // within 0.1 s but b_Animal_Had_Seen_Player stays set.
        guard.b_ISeeChick = true;
        Host.Wait(0.35f);
        Assert.True(GamePlaySingletonData.b_Animal_See_Player);
        Assert.True(GamePlaySingletonData.b_Animal_Had_Seen_Player);
        guard.b_ISeeChick = false;
        Host.Wait(0.1f);
        Assert.False(GamePlaySingletonData.b_Animal_See_Player);
        Assert.True(GamePlaySingletonData.b_Animal_Had_Seen_Player);
    }

    [Fact]
    public void ALevelAfterAnotherPollsItsOwnAnimals()
    {
        Level();
        Host.Wait(0.35f);
        // Loading the level a second time must make the poll read the new scene's animals, so a
        // sighting by the new Mummy is seen.
        Level();
        Find("GamePlay/Monster/Mummy").GetComponentInChildren<Animal_Status>().b_ISeeChick = true;
        Host.Wait(0.35f);
        Assert.True(GamePlaySingletonData.b_Animal_See_Player);
    }

    [Fact]
    public void SeveralAnimalsAreCountedAndAlertTheOthers()
    {
        Level();
        var animals = Only("Hedge", "Mummy");
        var a = animals[0];
        var b = animals[1];
        // b takes its player sighting from the other animals. When a sees only a doll, the doll
        // flag rises and the player flag does not, yet b is marked as having seen the player and a
        // is not.
        b.b_SeePlayer_Affect_By_OtherAnimal = true;
        Host.Wait(0.35f);
        Assert.Equal(2, GamePlaySingletonData.Monster.Length);
        Assert.False(GamePlaySingletonData.b_Animal_See_Doll);
        a.b_ISeeDoll = true;
        Host.Wait(0.1f);
        Assert.True(GamePlaySingletonData.b_Animal_See_Doll);
        Assert.False(GamePlaySingletonData.b_Animal_See_Player);
        Assert.True(b.b_IHadSeenPlayer);
        Assert.False(a.b_IHadSeenPlayer);
    }

    [Fact]
    public void MainPlayerTakesTheSpeedOfItsLevelAndTheOtherChicksCopyIt()
    {
        Map();
        // Move-speed level 2 for hero 0, saved through the game manager, gives the main player a
        // minimum speed of 4. The follower Chick_Bomb copies it, and the chick list holds both
        // chicks.
        Data_Singleton.LevelOfHeroInfo[0].Level_MoveSpeed = 2;
        ((GameManager)UnityEngine.Object.FindObjectOfType(typeof(GameManager))).GameServe_SaveSkillStatus();
        Level();
        Host.Wait(0.35f);
        Assert.Equal(4f, GamePlaySingletonData.MainPlayer.GetComponent<CharacterStatus>().MinSpeed);
        Assert.Equal(4f, Find("GamePlay/Follower/Chick_Bomb").GetComponent<CharacterStatus>().MinSpeed);
        Assert.Equal(2, GamePlaySingletonData.AllChicks.Length);
    }

    [Fact]
    public void ReviveLastsThreeSecondsAndClearsTheAnimalsSight()
    {
        Level();
        var guard = Only("Mummy")[0];
        guard.b_ChickInCone = guard.b_ISeeChick = true;
        Host.Wait(0.35f);
        // Time scale is set to 0 first, so the check shows the revive restores it to 1. The revive
        // marks both chicks and clears the guard's cone and sighting straight away.
        Time.timeScale = 0f;
        ((GamePlayStatusRecord)UnityEngine.Object.FindObjectOfType(typeof(GamePlayStatusRecord))).ReviveAllChicken();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(GamePlaySingletonData.MainPlayerSystem._b_InRevive);
        Assert.True(Find("GamePlay/Follower/Chick_Bomb").GetComponent<CharacterSystem>()._b_InRevive);
        Assert.False(guard.b_ChickInCone || guard.b_ISeeChick);
        // Still reviving at 2.9 s and done by 3.05 s, so the revive lasts 3 s.
        Host.Wait(2.9f);
        Assert.True(GamePlaySingletonData.MainPlayerSystem._b_InRevive);
        Host.Wait(0.15f);
        Assert.False(GamePlaySingletonData.MainPlayerSystem._b_InRevive);
        Assert.False(Find("GamePlay/Follower/Chick_Bomb").GetComponent<CharacterSystem>()._b_InRevive);

        // With no animals the chicks are never listed, and the revive still ends.
        Level();
        // Passing no names switches off all four creatures.
        Only();
        Host.Wait(0.35f);
        ((GamePlayStatusRecord)UnityEngine.Object.FindObjectOfType(typeof(GamePlayStatusRecord))).ReviveAllChicken();
        Host.Wait(3.1f);
        Assert.False(GamePlaySingletonData.MainPlayerSystem._b_InRevive);
    }

    [Fact]
    public void SFreezesTheSceneDResumesItAndTheReviveWaits()
    {
        Level();
        var fan = Find("GamePlay/Props/Fan").GetComponent<Animator>();
        var fire = Find("GamePlay/Props/Fire").GetComponent<ParticleSystem>();
        var smoke = Find("GamePlay/Props/Smoke").GetComponent<ParticleSystem>();
        Host.Wait(0.35f);
        ((GamePlayStatusRecord)UnityEngine.Object.FindObjectOfType(typeof(GamePlayStatusRecord))).ReviveAllChicken();
        // Key s stops the fan and hedge animators and pauses the fire. The smoke ends neither
        // paused nor playing, and the hourglass shows. The revive does not run out during the 4 s
        // freeze. After d resumes, it ends within 3.1 s.
        Host.Key("s");
        Assert.Equal(0f, fan.speed);
        Assert.Equal(0f, Find("GamePlay/Monster/Hedge/Animal_Hedge").GetComponent<Animator>().speed);
        Assert.True(fire.isPaused);
        Assert.False(smoke.isPaused || smoke.isPlaying);
        Assert.True(Active(UI + "TopBar/VFX_HourGlass"));
        Host.Wait(4f);
        Assert.True(GamePlaySingletonData.MainPlayerSystem._b_InRevive);
        Host.Key("d");
        Assert.Equal(1f, fan.speed);
        Assert.True(fire.isPlaying);
        Assert.False(Active(UI + "TopBar/VFX_HourGlass"));
        Host.Wait(3.1f);
        Assert.False(GamePlaySingletonData.MainPlayerSystem._b_InRevive);
    }

    [Fact]
    public void CameraFollowsThePlayerZoomedInClampedToTheMap()
    {
        Level();
        var camera = Find("GamePlay/Camera_M/Camera_Perspective");
        var rig = camera.transform.parent;
        var zoom = camera.GetComponent<TBPinchZoom>();
        // At 0.5 s the camera is not zoomed in yet and the rig is at x 0. By 3.5 s it is zoomed in
        // at x 5, z -23, height 30, with a zoom of 140.
        Host.Wait(0.5f);
        Assert.False(GamePlaySingletonData.b_cameraZoomIn);
        Assert.Equal(0f, rig.position.x, 2);
        Host.Wait(3f);
        Assert.True(GamePlaySingletonData.b_cameraZoomIn);
        Assert.Equal(5f, rig.position.x, 1);
        Assert.Equal(-23f, rig.position.z, 1);
        Assert.Equal(30f, rig.position.y, 3);
        Assert.Equal(140f, zoom.IdealZoomAmount, 0);
        // With the spawn point moved to (30, 0, -30), the rig stops at x 10, z -30, so the follow
        // is clamped there.
        Find("GamePlay/CharacterSpawn").transform.position = new Vector3(30f, 0f, -30f);
        Host.Wait(3f);
        Assert.Equal(10f, rig.position.x, 1);
        Assert.Equal(-30f, rig.position.z, 1);
        // Zooming out returns the rig to x 0 and the zoom to 0.
        camera.GetComponent<NewCamera_Switch>().ZoomInOrOut();
        Host.Wait(3f);
        Assert.Equal(0f, rig.position.x, 1);
        Assert.Equal(0f, zoom.IdealZoomAmount, 0);
    }

    [Fact]
    public void OnATVTheCameraTakesTheTVZoom()
    {
        Data_Singleton.b_TVPlatform = true;
        Level();
        Host.Wait(3f);
        // On a TV the ideal zoom is a quarter of 200, which is 50.
        Assert.Equal(0.25f * 200f, Find("GamePlay/Camera_M/Camera_Perspective").GetComponent<TBPinchZoom>().IdealZoomAmount, 0);
    }

    [Fact]
    public void MasksShrinkOntoAndGrowAwayFromTheirTargetAndTheArrowFollowsTheExit()
    {
        Level();
        var mask = Find(UI + "Masks/Mask").transform;
        // At 0.44 s the mask is mid-shrink, between 690 and 780. By 1.14 s it is at zero and its
        // background is gone, while MaskJI has grown to 1500 at the local origin.
        Host.Wait(0.44f);
        Assert.InRange(mask.localScale.x, 690f, 780f);
        Host.Wait(0.7f);
        Assert.Equal(0f, mask.localScale.magnitude);
        Assert.False(Active(UI + "Masks/MaskedBackground"));
        var maskJI = Find(UI + "Masks_JI/MaskJI").transform;
        Assert.Equal(1500f, maskJI.localScale.x);
        Assert.Equal(Vector3.zero, maskJI.localPosition);

        var arrow = Find(UI + "Tag_FinishLine");
        Assert.False(arrow.GetComponent<UISprite>().enabled);
        // Moving the finish line out to x 400 enables the arrow and rotates it away from 0.
        Find("GamePlay/FinishLine").transform.position = new Vector3(400f, 0f, 18f);
        Host.Frames(1);
        Assert.True(arrow.GetComponent<UISprite>().enabled);
        Assert.NotEqual(0f, arrow.transform.localEulerAngles.z);

        // With no Target and no player yet, the mask still grows in place.
        maskJI.GetComponent<MaskJI_FollowWorld>().Target = null;
        GamePlaySingletonData.MainPlayer = null;
        // Toggling the object off and on makes it grow again, even with no target or player.
        maskJI.gameObject.SetActive(false);
        maskJI.gameObject.SetActive(true);
        Host.Wait(1f);
        Assert.Equal(1500f, maskJI.localScale.x);
    }

    [Fact]
    public void HeroSkillDeploysOnlyZoomedInAndCoolsDown()
    {
        Level(hero: 2);
        const string button = UI + "HeroSkill/Button_HeroSkillButton";
        Host.Wait(0.25f);
        Assert.Equal("skill_Chick_Chuck", Find(button + "/Icon").GetComponent<UISprite>().spriteName);
        // The press at 0.25 s deploys nothing and shows no cooldown. The press at 1.25 s shows a
        // cooldown of 18 and disables the button.
        Host.Click(button, "BttnClick_HeroSkillDeploy");
        Assert.False(Active(button + "/Label_CDtime"));
        Host.Wait(1f);
        Host.Click(button, "BttnClick_HeroSkillDeploy");
        Assert.Equal("18", Text(button + "/Label_CDtime"));
        Assert.False(Find(button).GetComponent<UIButton>().enabled);
        // The bullet appears by 1.75 s and the explosion by 2.35 s, and the bullet is gone by 2.85
        // s. That is 1.6 s into the 18 s cooldown, about 0.91 remaining, which fits the fill
        // range. The button is back 16.5 s later.
        Host.Wait(0.5f);
        Assert.True(Active("ChickSkill_Chuck_Bullet(Clone)"));
        Host.Wait(0.6f);
        Assert.True(Active("ChickSkill_Chuck_Explosion(Clone)"));
        Host.Wait(0.5f);
        Assert.False(Active("ChickSkill_Chuck_Bullet(Clone)"));
        Assert.InRange(Find(button + "/CountDown").GetComponent<UISprite>().fillAmount, 0.85f, 0.95f);
        Host.Wait(16.5f);
        Assert.True(Find(button).GetComponent<UIButton>().enabled);
        Assert.False(Active(button + "/Label_CDtime"));
    }

    [Fact]
    public void BombHeroCountsItsChargesAndTheDumbHeroHasNoSkill()
    {
        Level(hero: 1);
        const string button = UI + "HeroSkill/Button_HeroSkillButton";
        Host.Wait(1f);
        // Hero 1 shows 2 charges. One use leaves 1 and the button stays enabled, and 40 s later
        // the count is back to 2.
        Assert.True(Active(button + "/Number_InScene"));
        Assert.Equal("2", Text(button + "/Number_InScene/Label_Number"));
        Host.Click(button, "BttnClick_HeroSkillDeploy");
        Assert.Equal("1", Text(button + "/Number_InScene/Label_Number"));
        Assert.True(Find(button).GetComponent<UIButton>().enabled);
        Host.Wait(40f);
        Assert.Equal("2", Text(button + "/Number_InScene/Label_Number"));
        Host.Click(button, "BttnClick_HeroSkillDeploy");
        Host.Frames(1);
        Assert.Equal("1", Text(button + "/Number_InScene/Label_Number"));

        // Hero 0 has no skill, so a press spawns no bullet and shows no cooldown.
        Level(hero: 0);
        Host.Wait(1f);
        Host.Click(button, "BttnClick_HeroSkillDeploy");
        Assert.False(Active("ChickSkill_Dumb_Bullet(Clone)") || Active(button + "/Label_CDtime"));
    }

    [Fact]
    public void ItemButtonsShowTheSelectedItemsAndAUseSpendsOne()
    {
        Level(hero: 2);
        const string items = UI + "ItemSkill/";
        // Selected items 1, 2, 3 show buttons 1 and 2 but not button 3. Button 2 shows icon_Item_1
        // with a count of 2.
        Assert.Equal(new[] { 1, 2, 3 }, Data_Singleton.selectedItemSkillIndex);
        Assert.True(Active(items + "Button_ItemSkill01"));
        Assert.False(Active(items + "Button_ItemSkill03"));
        Assert.Equal("2", Text(items + "Button_ItemSkill02/Number_Background/Label_Number"));
        Assert.Equal("icon_Item_1", Find(items + "Button_ItemSkill02/Icon").GetComponent<UISprite>().spriteName);
        // The first press spends nothing. The press a second later spends one, shows a 5 s
        // cooldown and fires a bomb within 0.6 s, and the cooldown is over 4.5 s after that.
        Host.Click(items + "Button_ItemSkill02", "BttnClick_ItemSkillDeploy02");
        Assert.Equal(2, Data_Singleton.itemSkillNumber[1]);
        Host.Wait(1f);
        Host.Click(items + "Button_ItemSkill02", "BttnClick_ItemSkillDeploy02");
        Assert.Equal(1, Data_Singleton.itemSkillNumber[1]);
        Assert.Equal("1", Text(items + "Button_ItemSkill02/Number_Background/Label_Number"));
        Assert.Equal("5", Text(items + "Button_ItemSkill02/Label_CDtime"));
        Host.Wait(0.6f);
        Assert.True(Active("Item_Bomb_Bullet(Clone)"));
        Host.Wait(4.5f);
        Assert.False(Active(items + "Button_ItemSkill02/Label_CDtime"));
    }

    [Fact]
    public void InGameMenuPausesResumesRestartsAndLeaves()
    {
        Level();
        const string bar = UI + "TopBar/";
        Host.Click(bar + "Button_Pause", "_ButtonClick_Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active(bar + "Panel_Pause"));
        Host.Click(bar + "Panel_Pause/Button_Resume", "_ButtonClick_Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active(bar + "Panel_Pause"));
        Host.Click(bar + "Button_Pause", "_ButtonClick_Pause");
        // Restart reloads Level_1_2, sets _restartInSameLevel to 1 and restores the time scale.
        // Next level returns to the main scene with the info panel on 1-3.
        Host.Click(bar + "Panel_Pause/Button_Restart", "_ButtonClick_Restart");
        Host.Frames(1);
        Assert.Equal("Level_1_2", Application.loadedLevelName);
        Assert.Equal(1, Level_Singleton._restartInSameLevel);
        Assert.Equal(1f, Time.timeScale);
        Host.Click(bar + "Button_Pause", "_ButtonClick_Pause");
        Host.Click(bar + "Panel_Pause/Button_NextLevel", "_GoToNextLevel");
        Host.Frames(2);
        Assert.Equal("Level_Main", Application.loadedLevelName);
        Assert.Equal("1-3", Text("UIRoot/Panel_LevelInfo/Label_Level"));
    }

    [Fact]
    public void ADyingChickRevivesForDiamondsOrGivesUp()
    {
        Level();
        const string bar = UI + "TopBar/";
        // Four diamonds pay a revive of 3, leaving 1. The revive restores the time scale and marks
        // the chick as reviving.
        Singleton_GameCurrency.crrtDiamond = 4;
        GamePlaySingletonData.b_Chick_Dying = true;
        Host.Frames(1);
        Assert.True(Active(bar + "Panel_Revive"));
        Assert.Equal(0f, Time.timeScale);
        Host.Click(bar + "Panel_Revive/Button_ReviveWithDiamond", "_ButtonClick_ReviveWithDiamond");
        Assert.Equal(1, Singleton_GameCurrency.crrtDiamond);
        Assert.False(Active(bar + "Panel_Revive"));
        Assert.True(GamePlaySingletonData.MainPlayerSystem._b_InRevive);
        Assert.Equal(1f, Time.timeScale);

        // On the second death, 1 diamond is too few, so the diamond button opens the shop with the
        // revive panel still up. Giving up marks the chick dead and counts one death.
        GamePlaySingletonData.b_Chick_Dying = true;
        Host.Frames(1);
        Host.Click(bar + "Panel_Revive/Button_ReviveWithWatchAD", "_ButtonClick_ReviveWithWatchAD");
        Host.Click(bar + "Panel_Revive/Button_ReviveWithDiamond", "_ButtonClick_ReviveWithDiamond");
        Assert.True(Active(bar + "Panel_Shop"));
        Assert.True(Active(bar + "Panel_Revive"));
        Host.Click(bar + "Panel_Revive/Button_DontWantRevive", "_ButtonClick_DontWantRevive");
        Assert.True(Active(bar + "Panel_Failed"));
        Assert.True(GamePlaySingletonData.b_Chick_Dead);
        Assert.Equal(1, Level_Singleton._deathsInSameLevel);
    }

    [Fact]
    public void FailedPanelShowsTheInterstitialOnceAndExitsToTheLevelsPanel()
    {
        Level();
        const string failed = UI + "TopBar/Panel_Failed/";
        // With AdInterstitialIndex at 1, the failed panel resets it to 0, shows the English label
        // and keeps time at 0.
        Data_Singleton.AdInterstitialIndex = 1;
        GamePlaySingletonData.b_Chick_Dying = true;
        Host.Frames(1);
        Host.Click(UI + "TopBar/Panel_Revive/Button_DontWantRevive", "_ButtonClick_DontWantRevive");
        Host.Frames(1);
        Assert.Equal(0, Data_Singleton.AdInterstitialIndex);
        Assert.True(Active(failed + "Label_ENG"));
        Assert.False(Active(failed + "Label_CHN"));
        Assert.True(Active(failed + "Button_Exit"));
        Assert.Equal(0f, Time.timeScale);
        // Exit to items restores time and returns to the main scene with the back flag set. The
        // info panel shows the same 1-2, and the purchase menu flag stays off.
        Host.Click(failed + "Button_ExitToItems", "Bttn_ExitToPurchasItem");
        Host.Frames(2);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Level_Main", Application.loadedLevelName);
        Assert.True(Data_Singleton.b_BackFromGameToMainMenu);
        Assert.Equal("1-2", Text("UIRoot/Panel_LevelInfo/Label_Level"));
        Assert.False(Data_Singleton.b_ShowItemPurchasMenu);
    }

    [Fact]
    public void LivesPanelUnderTheTopBarOpensItsShop()
    {
        Level();
        Singleton_GameCurrency.crrtDiamond = 0;
        // The lives panel sits under the level's top bar. With no diamonds, buying a life opens
        // the top bar's shop.
        Find(UI + "TopBar").transform.FindChild("Panel_NotEnoughLife").gameObject.SetActive(true);
        Host.Click(UI + "TopBar/Panel_NotEnoughLife/Button_BuyLife1", "ButtonClick_CostDiamond");
        Assert.True(Active(UI + "TopBar/Panel_Shop"));
    }
}
