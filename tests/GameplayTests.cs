/*
 * Plays whole levels through typed commands and checks what the game does: which car and level
 * load, how control modes set the steering flags and the saved Controls value, pause and restart,
 * winning by Finish or by holding both wheels on a spot, unlocking levels, failing on an opponent,
 * checkpoints, lifts, the turntable and the barrier. Every test but the first begins with Drive,
 * which reaches Level1 with Jeep0 at Start. The wait commands advance time in seconds, and the
 * enter, exit and hit commands name the two objects that touch.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : Game
{
    [Fact]
    public void TheChosenCarStartsOnTheChosenLevelWithTheCameraOnIt()
    {
        // Owning car 2 lets Previous from car 0 wrap round to a car that can be driven, and a
        // levelNum of 2 makes the Level2 button usable.
        PlayerPrefs.SetInt("isBIKE2Purchased", 1);
        PlayerPrefs.SetInt("levelNum", 2);
        // Waiting 3.1 s covers the three-second load, so the car is in the level but has not yet
        // reached Start.
        Run("Play", "Previous", "Drive", "Level2", "wait 3.1");
        Assert.True(Shown("Jeep2") && Shown("Level2"));
        Assert.False(Shown("Jeep0") || Shown("Level1"));
        // The camera follows the transform of the car that was picked, not Jeep0.
        Assert.Same(Program.Find("Jeep2").transform, Get<RCC_Camera>("Camera").playerCar);
        Run("wait 0.2");
        // The check compares text, so it depends on Vector3 printing 20 as 20.
        Assert.Equal("(0, 0, 20)", Get<Transform>("Jeep2").position.ToString());
        Assert.Equal(90, Get<Transform>("Jeep2").rotation.eulerAngles.y);
    }

    [Fact]
    public void ControlModesSetTheSteeringFlagsAndAreSaved()
    {
        // Unset, the mode falls back to steering.
        Drive();
        // A value of 2 means steering; later asserts read back 3 for tilt and 1 for buttons.
        Assert.Equal(2, PlayerPrefs.GetInt("Controls"));
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
        Run("Tilt");
        Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
        // The mode just picked hides its own control and offers the others.
        Assert.True(Shown("Buttons"));
        Assert.False(Shown("Tilt"));
        // Restart reloads the level, and the saved 3 turns the accelerometer on again.
        Run("Restart");
        Assert.Equal(3, PlayerPrefs.GetInt("Controls"));
        Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
        Run("Buttons");
        // Button mode clears both steering flags.
        Assert.False(RCC_Settings.instance.useAccelerometerForSteering || RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
        Assert.True(Shown("Steering"));
    }

    [Fact]
    public void PauseResumeRestartHomeAndNextLevel()
    {
        Drive();
        Run("Pause");
        Assert.True(Shown("PausePanel"));
        Assert.False(Shown("Controller Buttons"));
        // Pause sets the time scale to 0.001, not 0, and hides the driving controls.
        Assert.Equal(0.001f, Time.timeScale);
        Run("Resume");
        Assert.True(Shown("Controller Buttons"));
        Assert.Equal(1, Time.timeScale);

        // Restarting from pause closes the panel, reloads Jeep0 and puts time back to 1.
        Run("Pause", "Restart");
        Assert.False(Shown("PausePanel"));
        Assert.True(Shown("Jeep0"));
        Assert.Equal(1, Time.timeScale);
        Run("Pause", "Home");
        Assert.True(Shown("Menu"));
        // Going home from pause leaves the volume at 1.
        Assert.Equal(1, AudioListener.volume);

        // Next, after a win, goes back to the garage.
        Drive();
        Run("hit Jeep0 Finish", "Next");
        Assert.True(Shown("Garage"));
        Assert.False(Shown("Menu"));
    }

    [Fact]
    public void HittingFinishWinsCoinsAndUnlocksTheNextLevel()
    {
        Drive();
        // Finishing level 1 pays the reward shown and unlocks level 2.
        Run("hit Jeep0 Finish");
        Assert.True(Shown("Complete"));
        int reward = int.Parse(Get<UnityEngine.UI.Text>("Reward").text);
        Assert.InRange(reward, 700, 999);
        // The balance starts at 500, so a reward of 800 leaves 1300 saved.
        Assert.Equal(500 + reward, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelNum"));
    }

    [Fact]
    public void BothWheelsOnSpotForFourSecondsWin()
    {
        Drive();
        // Both wheels must stay in the spot for 4 s. At 3.9 s the meter is still filling, and the
        // win comes at 4.0 s.
        Run("enter Spot Wheel1", "enter Spot Wheel2", "enter Spot Jeep0", "wait 3.9");
        Assert.True(Shown("Meter"));
        Assert.False(Shown("Complete"));
        Run("wait 0.1");
        Assert.True(Shown("Complete"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelNum"));
        // The car's own collider entering after the wheels does not pay the reward twice.
        Run("wait 25");
        // Even 25 s later the balance is still the start plus a single reward.
        Assert.Equal(500 + int.Parse(Get<UnityEngine.UI.Text>("Reward").text), PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void AWheelLeavingSpotCancelsTheWin()
    {
        Drive();
        // When one wheel leaves after 2 s, the meter hides and its fill goes back to 0, and no win
        // follows 3 s later.
        Run("enter Spot Wheel1", "enter Spot Wheel2", "wait 2", "exit Spot Wheel2");
        Assert.False(Shown("Meter"));
        Assert.Equal(0, Get<LevelSuccess>("Spot").Imagefill.fillAmount);
        Run("wait 3");
        Assert.False(Shown("Complete"));
    }

    [Fact]
    public void OnlyTheNewestLevelUnlocksOneMoreAndNeverPastFifteen()
    {
        Drive();
        LevelSuccess spot = Get<LevelSuccess>("Spot");
        // levelNum rises only when the level played is the newest one. With levelNum 3, an unset
        // level (0) changes nothing, level 2 raises it to 4, and at 15 with level 14 it stays at
        // 15.
        PlayerPrefs.SetInt("levelNum", 3);
        spot.levelManager();
        Assert.Equal(3, PlayerPrefs.GetInt("levelNum"));
        PlayerPrefs.SetInt("level", 2);
        spot.levelManager();
        Assert.Equal(4, PlayerPrefs.GetInt("levelNum"));
        PlayerPrefs.SetInt("levelNum", 15);
        PlayerPrefs.SetInt("level", 14);
        // The car's gamePlay component keeps the same cap as the spot.
        Get<gamePlay>("Jeep0").levelManager();
        Assert.Equal(15, PlayerPrefs.GetInt("levelNum"));
    }

    [Fact]
    public void HittingAnOpponentFailsAndMenuShowsAnAdFirst()
    {
        Drive();
        // Hitting an opponent shows Fail along with a banner, and Menu plays a video ad before the
        // menu appears.
        Assert.Contains("AdMob banner shown", Run("hit Jeep0 Opponent"));
        Assert.True(Shown("Fail"));
        Assert.Contains("Unity Ads video", Run("Menu"));
        Assert.True(Shown("Menu"));
    }

    [Fact]
    public void CheckpointsMoveThePlayerOnToTheNextSpot()
    {
        Drive();
        // Holding Spot1 for 4 s swaps in Spot2 and its arrow.
        Run("enter Spot1 Wheel1", "enter Spot1 Wheel2", "wait 4");
        Assert.True(Shown("Spot2") && Shown("Arrow2"));
        Assert.False(Shown("Spot1") || Shown("Arrow1"));
        Run("enter Spot2 Wheel1", "enter Spot2 Wheel2", "wait 4");
        // Clearing Spot2 opens Gate1 and moves the ground from parts 1 and 2 to parts 3 and 4.
        Assert.True(Shown("Gate1") && Shown("Arrow3") && Shown("Ground3") && Shown("Ground4"));
        Assert.False(Shown("Spot2") || Shown("Arrow2") || Shown("Ground1") || Shown("Ground2"));
        Run("enter Gate1 Jeep0");
        // Gate2 appears as soon as Gate1 is entered, while Gate1 stays for up to 1 s more.
        Assert.True(Shown("Gate2") && Shown("Arrow4") && Shown("Gate1"));
        Run("wait 1");
        Assert.False(Shown("Gate1") || Shown("Arrow3"));
        Run("enter Gate2 Jeep0", "wait 6");
        Assert.True(Shown("Arrow5") && Shown("Spot"));
        Assert.False(Shown("Gate2") || Shown("Arrow4"));
    }

    [Fact]
    public void LiftsRiseAndSinkAndTheTurntableTurns()
    {
        Drive();
        // In 6 s the up-lift climbs to about 1.85, and the car is not left kinematic.
        Run("enter LiftUp Jeep0", "wait 6");
        Assert.InRange(Get<Transform>("LiftUp").position.y, 1.8f, 1.9f);
        Assert.False(Get<Rigidbody>("Jeep0").isKinematic);

        Run("exit LiftUp Jeep0", "enter LiftDown Jeep0", "wait 2.1");
        // Within 2.1 s on the down-lift both containers are gone, and the lift ends near -1.85.
        Assert.False(Shown("Container1") || Shown("Container2"));
        Run("wait 4");
        Assert.InRange(Get<Transform>("LiftDown").position.y, -1.9f, -1.8f);

        Run("enter Turntable Jeep0", "wait 10");
        Assert.Same(Get<Transform>("Jeep0"), Get<Transform>("Turntable").parent);
        Run("exit Turntable Jeep0");
        Assert.NotSame(Get<Transform>("Jeep0"), Get<Transform>("Turntable").parent);
        Run("wait 6");
        // Six seconds after the car leaves, the turntable has turned to about 100 degrees.
        Assert.InRange(Get<Transform>("Turntable").rotation.eulerAngles.y, 99f, 101f);
    }

    [Fact]
    public void TheBarrierSwingsOutAndBack()
    {
        Drive();
        // The barrier's z angle falls while it swings out.
        float z = Get<Transform>("Barrier").rotation.eulerAngles.z;
        Run("wait 2");
        Assert.True(Get<Transform>("Barrier").rotation.eulerAngles.z < z);
        // It turns back after 280 frames.
        Run("wait 4");
        // This sample falls after the turn back, so the angle now rises.
        z = Get<Transform>("Barrier").rotation.eulerAngles.z;
        Run("wait 1");
        Assert.True(Get<Transform>("Barrier").rotation.eulerAngles.z > z);
    }
}
