/*
 * Drives the scenes only through Program.Run and then inspects objects by name and the text
 * printed to the log. Engine state is static, so the constructor resets it for each test. Tests
 * are kept from running in parallel because they share that state and the redirected console.
 * Time.now is never reset, so every timing below is relative to the test's own start. Most tests
 * open with "wait 31" to get past the intro, which the intro test shows finishing between 27 and
 * 31 seconds.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes with the host's commands, then checks what the game's scripts did.
/// Each test starts from a fresh level at time scale 1.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Collects every line Host.Log and Program print during one test; Saw searches all of it as a
    /// single string.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    public GameTests()
    {
        // Redirected first, so that the reset lines below (printed only when a value actually
        // changes) land in this test's log.
        Console.SetOut(log);
        Time.timeScale = 1f;
        AudioListener.pause = false;
        Cursor.lockState = CursorLockMode.None;
        Application.hasQuit = false;
        // Registering again only overwrites the same two entries.
        Scenes.Register();
        SceneManager.LoadScene(1);
        // Input axes are static, so a move held by an earlier test is cleared before this test
        // runs any frame.
        Run("move 0 0");
    }

    static void Run(params string[] lines)
    {
        foreach (string line in lines)
            Program.Run(line);
    }

    /// <summary>
    /// Throws for a missing name, unlike Scenes.Obj, which would create an empty object.
    /// </summary>
    static GameObject Obj(string name) => Scenes.objects[name];

    static T Get<T>(string name) => Obj(name).GetComponent<T>();

    static bool On(string name) => Obj(name).activeSelf;

    static string Shown(string name) => Get<Text>(name).text;

    bool Saw(string line) => log.ToString().Contains(line);

    [Fact]
    public void TitleLocksTheCursorHighlightsPlaysAndQuits()
    {
        SceneManager.LoadScene(0);
        // 0.1 s is five frames, enough for Start to run on every behaviour before the selection.
        Run("wait 0.1", "select playButton");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        // Unlocking by hand and waiting checks that the title locks the cursor again, not only
        // once.
        Cursor.lockState = CursorLockMode.None;
        Run("wait 0.1");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.True(On("buttonOn"));
        Assert.False(On("buttonOff"));
        // Program.Run does not look at hasQuit, which only Main's loop reads, so later commands in
        // the test still run.
        Run("use startMenu QuitGame");
        Assert.True(Application.hasQuit);
        Run("use startMenu PlayGame");
        // The introVideo key exists only once the Level builder has run, so this proves PlayGame
        // loaded scene 1.
        Assert.True(Scenes.objects.ContainsKey("introVideo"));
    }

    [Fact]
    public void IntroPlaysTheVideoThenFiveShotsThenGivesControlBack()
    {
        Run("wait 5");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Get<playerController>("player").enabled);
        Assert.False(Get<PauseMenu>("UI").enabled);
        // Waits add up to 5, 11, 27 and 31 seconds, and each assertion checks the intro's state at
        // one of those points.
        Run("wait 6");
        Assert.True(On("introCamera1"));
        Run("wait 16");
        Assert.True(On("introCamera5"));
        Assert.Equal("THE OIL FIELD", Shown("locationTextObject"));
        Run("wait 4");
        Assert.False(On("introCamera5"));
        Assert.True(Get<playerController>("player").enabled);
        Assert.True(Get<PauseMenu>("UI").enabled);
        Assert.True(On("compass"));
    }

    [Fact]
    public void PauseStopsTimeAndAudioShowsTheTabsAndUnpauses()
    {
        Run("wait 31");
        Assert.False(On("pauseMenuUI") || On("inventoryUI") || On("menuCamera"));
        Run("key Escape");
        // With timeScale 0, deltaTime is 0, so later frames add no game time and no coroutine
        // waiting on WaitForSeconds resumes.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.True(On("pauseMenuUI") && On("menuCamera"));
        Assert.False(Get<footstepAudioController>("player").enabled);
        Run("use UI controlsTabButton");
        Assert.True(On("controlsImage"));
        Run("key P");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.False(On("pauseMenuUI") || On("menuCamera"));
        Assert.True(Get<footstepAudioController>("player").enabled);
        Get<PauseMenu>("UI").isTrip = true;
        // With isTrip set, pausing and unpausing again is expected to restore a time scale of 0.3,
        // not 1.
        Run("key Escape", "key Escape");
        Assert.Equal(0.3f, Time.timeScale);
        Run("use UI quitTabButton");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void ResumeAndTabShareThePauseWithP()
    {
        // Pauses with P, then checks that the resume button undoes the pause in the same way P
        // does.
        Run("wait 31", "key P", "use UI resumeTabButton");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Get<footstepAudioController>("player").enabled);
        Run("key P");
        Assert.True(On("pauseMenuUI"));
        // Tab pressed while the pause menu shows must leave the game unpaused with neither menu
        // open.
        Run("key Tab");
        Assert.False(Get<PauseMenu>("UI").isPaused);
        Assert.False(On("pauseMenuUI") || On("inventoryUI"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void InventoryOpensOnItsTabAndPutsItemsOnAndOff()
    {
        // The three items are given through their own scripts first. mapTabButton is used before
        // the inventory opens, and the assertions check that the map is not shown when Tab opens
        // it.
        Run("wait 31", "use putOnHelmet changeHelmetState true", "use player lighterController", "use horn hornObtained",
            "use UI mapTabButton", "key Tab");
        Assert.True(On("inventoryUI") && On("inventoryUIItems"));
        Assert.False(On("mapImage"));
        Assert.Equal("HELMET", Shown("helmetButtonText"));
        Run("use UI mapTabButton");
        Assert.True(On("mapImage"));
        Run("use UI questTabButton");
        Assert.True(On("questUIItems"));
        Assert.False(On("mapImage"));
        Run("use UI helmetButton", "use UI lighterButton");
        Assert.False(On("helmet") || On("helmetEquipped") || On("lighterEquipped"));
        Run("use UI helmetButton", "use UI lighterButton");
        Assert.True(On("helmet") && On("helmetEquipped") && On("lighterEquipped"));
        Run("select helmetButtonHighlight");
        Assert.Equal("A PROTECTIVE HELMET AND BREATHING APPARATUS.", Shown("descriptionText"));
        Run("select hornButtonHighlight");
        Assert.StartsWith("A SCULPTURE", Shown("descriptionText"));
        Run("select lighterButtonHighlight");
        Assert.Equal("A METAL FLIP LIGHTER.", Shown("descriptionText"));
        Run("select mapButtonHighlight", "wait 0.1");
        Assert.Equal("", Shown("descriptionText"));
        Assert.True(On("highlightObject"));
        // After the selection is cleared by hand, a few frames are expected to restore
        // mapButtonHighlight as the selected object.
        EventSystem.current.SetSelectedGameObject(null);
        Run("wait 0.1");
        Assert.Same(Obj("mapButtonHighlight"), EventSystem.current.currentSelectedGameObject);
        Run("key Tab");
        Assert.False(On("inventoryUI") || On("menuCamera"));
    }

    [Fact]
    public void ItemButtonsWaitForTheItem()
    {
        // The buttons are used before any item is owned, so nothing may be equipped and the flags
        // stay false.
        Run("wait 31", "use UI helmetButton", "use UI lighterButton");
        Assert.False(Get<itemsController>("player").helmetObtained || Get<itemsController>("player").lighterObtained);
        Assert.False(On("helmetEquipped") || On("lighterEquipped"));
        Run("use putOnHelmet changeHelmetState true", "select helmetButtonHighlight", "select lighterButtonHighlight");
        Assert.Equal("", Shown("descriptionText"));
    }

    [Fact]
    public void PlayerMovesWithTheAxesAndFootstepsFollow()
    {
        Run("wait 31", "move 1 0", "wait 1");
        // Speed 2 with axis 1 for 1 s of 0.02 s frames moves the player from the origin to x ≈ 2,
        // compared to one decimal place.
        Assert.Equal(2f, Obj("player").transform.position.x, 1);
        int steps = Regex.Matches(log.ToString(), "footstep[12] plays").Count;
        // A range rather than an exact count, since Scenes gives the footstep controller timeLower
        // 0.3 and timeUpper 0.5.
        Assert.InRange(steps, 2, 4);
        Run("move 0 0", "wait 1");
        Assert.False(Get<playerController>("player").isMoving);
        // An unchanged count shows no footstep sound played while the player stood still.
        Assert.Equal(steps, Regex.Matches(log.ToString(), "footstep[12] plays").Count);
    }

    [Fact]
    public void NoteStopsTimeWhileReadAndCanBeReadAgain()
    {
        Run("wait 31", "use note ReadNote");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(Get<note>("note").noteTextContent, Shown("noteText"));
        Assert.False(Get<PauseMenu>("UI").enabled);
        Run("key E");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(On("notePanel"));
        Assert.True(Get<PauseMenu>("UI").enabled);
        // Layer 8 is checked after a note is closed; the crane note below is expected back on
        // layer 0 after one reading.
        Assert.Equal(8, Obj("note").layer);
        Run("use note ReadNote");
        Assert.True(On("notePanel"));
    }

    [Fact]
    public void CraneNoteCompletesItsGoalOnClosingAndIsReadOnce()
    {
        Run("wait 31", "use noteCrane ReadNote", "key E");
        Assert.Equal("FIND THE STATION", Shown("goalTextObject"));
        Assert.True(On("questUIStrikeStation"));
        Assert.False(On("interactParticle"));
        Assert.Equal(0, Obj("noteCrane").layer);
    }

    [Theory]
    [InlineData("oilFieldHidden", "box")]
    [InlineData("caveManuscript", "box")]
    [InlineData("somewhereElse", "Untagged")]
    public void PasswordNoteUnlocksTheBoxForItsTwoPasswords(string password, string tag)
    {
        // The password is set before the note is read. Tags not changed keep GameObject's default
        // "Untagged", which is what the third row expects.
        Get<noteWithPassword>("noteWithPassword").whichPassword = password;
        Run("wait 31", "use noteWithPassword ReadNote");
        Assert.Equal(tag, Obj("box").tag);
        Run("key E");
        Assert.Equal("OPEN THE BOX", Shown("goalTextObject"));
    }

    [Fact]
    public void TripTakesThePlayerUndergroundUntilTheTapeIsHeard()
    {
        Run("wait 31", "use tripNote ReadNoteTrip");
        Assert.Equal(0f, Time.timeScale);
        Run("key E", "wait 5.5");
        Assert.True(On("underGroundArea") && On("tripCamera"));
        Assert.False(On("aboveGroundObjects"));
        // teleportPoint was placed at y -50 in Scenes.Level.
        Assert.Equal(-50f, Obj("player").transform.position.y);
        Assert.True(Saw("compassAnimationController sets compassSpin True"));
        Run("move 1 0", "wait 1", "move 0 0");
        // The flipped controller negates the axes, so the same move as in the footstep test gives
        // x ≈ -2.
        Assert.Equal(-2f, Obj("player").transform.position.x, 1);
        Run("use tapeRecorderChurch PlayRecording", "wait 25");
        Assert.False(On("underGroundArea"));
        Assert.True(On("aboveGroundObjects") && On("mainCamera"));
        // returnTeleportPoint was placed at x 20 in Scenes.Level.
        Assert.Equal(20f, Obj("player").transform.position.x);
        Assert.True(Get<playerController>("player").enabled);
        Assert.False(Get<playerControllerFlipped>("player").enabled);
        Assert.True(On("compassCanvasMain") && !On("compassCanvasRandom"));
    }

    [Fact]
    public void FallReturnsThePlayerAboveGroundAndTheTripNoteCanBeReadAgain()
    {
        Run("wait 31", "use tripNote ReadNoteTrip", "key E", "wait 6", "enter fallCatch");
        // fallReturnPoint was placed at z 20 in Scenes.Level.
        Assert.Equal(20f, Obj("player").transform.position.z);
        Assert.False(On("underGroundArea"));
        Assert.True(On("aboveGroundObjects") && On("mainCamera"));
        Assert.False(Get<playerControllerFlipped>("player").enabled);
        Assert.True(On("compassCanvasMain") && !On("compassCanvasRandom"));
        Assert.Equal(8, Obj("tripNote").layer);
    }

    [Fact]
    public void HelmetIsPutOnAndOpensTheDoor()
    {
        Run("wait 31", "use putOnHelmet changeHelmetState true");
        Assert.True(Get<itemsController>("player").helmetIsOn);
        Assert.False(On("dummyHelmet"));
        Assert.True(On("helmetInventroyIcons") && On("helmetEquippedIcon"));
        Assert.True(Saw("doorAnimationController sets doorOpen True"));
        Assert.Equal("HELMET ON", Shown("goalTextObject"));
        // Waiting 5.1 s rather than 5 s leaves a margin for the 0.02 s frame steps.
        Run("wait 5.1");
        Assert.Equal("THE DOOR IS OPEN", Shown("goalTextObject"));
    }

    [Fact]
    public void TapesArePickedUpAndTheRecordingPlays()
    {
        Run("wait 31", "use tapeRecorderPickup pickupTape");
        Assert.True(Get<itemsController>("player").tapesObtained);
        Assert.Equal("RESEARCH DATA TAPES", Shown("tapeText"));
        Assert.Equal("tapeMachineWithTapes", Obj("tapeMachine").tag);
        Run("use tapeRecorderChurch PlayRecording");
        Assert.True(Get<postVHSPro>("mainCamera").fisheyeOn);
        Assert.False(Get<playerController>("player").enabled);
        Run("wait 5.1");
        Assert.True(On("cultists"));
        // AudioSource.PlayOneShot logs the clip's name, which Bind set from the field name
        // bonecrack.
        Assert.True(Saw("audioSource plays bonecrack"));
        Run("wait 19");
        Assert.Equal("TAPE HEARD", Shown("goalTextObject"));
        Assert.False(Get<postVHSPro>("mainCamera").fisheyeOn);
        Assert.Equal(8, Obj("tapeRecorderChurch").layer);
        Assert.True(Get<teleportToTrip>("tripNote").isTapeListened);
    }

    [Fact]
    public void HornIsTakenAndEndsTheTripState()
    {
        Run("wait 31");
        Get<PauseMenu>("UI").isTrip = true;
        // The trip state is set directly instead of being reached through the trip itself.
        Time.timeScale = 0.3f;
        Run("use horn hornObtained");
        Assert.True(Get<itemsController>("player").hornObtained);
        Assert.False(Get<PauseMenu>("UI").isTrip);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Get<postVHSPro>("mainCamera").feedbackOn);
        // AudioMixerSnapshot.TransitionTo logs this line, with the snapshot named by Bind.
        Assert.True(Saw("mix ambientOutdoor over 10 s"));
        Assert.Equal("OFFERING FOUND", Shown("goalTextObject"));
    }

    [Fact]
    public void FireplaceLightsAndTheOilSpillBurnsAway()
    {
        Run("wait 31", "use fireplace LightFire");
        Assert.True(On("firePlace"));
        Run("use oilSpill burnOil", "wait 1.1");
        Assert.True(On("fireParticleSystem"));
        Run("wait 7");
        Assert.False(On("oilSpills") || On("oilSpillTotal"));
        Assert.True(Saw("fire stops"));
    }

    [Fact]
    public void FinalDoorOpensShowsTheKeyAndStopsItsSound()
    {
        Run("wait 31", "use finalAreaDoor finalAreaDoorTrigger");
        Assert.True(On("key"));
        Assert.True(Saw("doorAnimationController sets finalDoorOpen True"));
        // Waits of 9.9 s and then 0.2 s bracket the ten-second point, so the sound must stop in
        // between.
        Run("wait 9.9");
        Assert.False(Saw("caveDoorSound stops"));
        Run("wait 0.2");
        Assert.True(Saw("caveDoorSound stops"));
    }

    [Fact]
    public void EndingRunsToTheCreditsThenBackToTheTitle()
    {
        Run("wait 31", "use endingController startEnding", "wait 41");
        Assert.False(Get<PauseMenu>("UI").enabled);
        Assert.True(On("churchObjects") && On("churchFire") && On("videoCam"));
        Assert.False(Get<enableArea>("enableArea").enabled);
        Assert.True(Saw("creditsVideoPlayer plays"));
        Run("wait 10");
        // The startMenu key appears only once the Title builder has run, so it shows scene 0 was
        // loaded after the credits.
        Assert.True(Scenes.objects.ContainsKey("startMenu"));
    }

    [Fact]
    public void CameraZonesSwitchTheCameras()
    {
        Run("wait 0.1");
        Assert.False(On("cameraOne") || On("roomCamera"));
        Run("enter cameraSwitch");
        Assert.True(On("cameraOne"));
        Assert.False(On("primaryCamera"));
        Run("exit cameraSwitch");
        Assert.False(On("cameraOne"));
        Assert.True(On("primaryCamera"));
        // Two entries are sent and the room camera is expected on after them.
        Run("enter multiRoomCamController", "enter multiRoomCamController");
        Assert.True(On("roomCamera"));
        Assert.False(On("overviewCam"));
        Run("enter turnOffCabinCam");
        Assert.False(On("cabinCam"));
    }

    [Fact]
    public void AreaZonesSwitchTheirObjects()
    {
        Run("wait 0.1", "enter switchLocation");
        Assert.True(On("zoneB"));
        Assert.Equal(0f, Get<Terrain>("zoneATerrain").treeDistance);
        Run("enter switchLocation");
        Assert.True(On("zoneA"));
        Assert.False(On("zoneB"));
        Run("enter enableArea");
        Assert.True(On("churchObjects") && On("churchTerrain"));
        Run("exit enableArea");
        Assert.False(On("churchObjects") || On("churchTerrain"));
        // Program's enter still delivers the message to a disabled script, because SendMessage
        // ignores enabled, so enableArea's own check is what is tested.
        Get<enableArea>("enableArea").enabled = false;
        Run("enter enableArea");
        Assert.False(On("churchObjects"));
        Run("enter triggertripchurch");
        Assert.True(On("stuffToEnable"));
    }

    [Fact]
    public void TextZonesShowTheNextTutorialAndTheLocation()
    {
        Run("wait 0.1", "enter tutorialTextTrigger", "enter locationNameNoEnable");
        Assert.False(On("currentTutorial"));
        Assert.True(On("nextTutorial"));
        Assert.Equal("THE CAVE", Shown("locationTextObject"));
    }

    [Fact]
    public void SacrificeZoneRunsItsAnimations()
    {
        Run("wait 0.1", "enter sacrificeAnimation");
        Assert.True(Saw("sacrificeNPCAnimationController animates initiateBreak"));
        Run("wait 4.1");
        Assert.True(On("bloodStream"));
        Run("wait 2");
        Assert.True(Saw("sacrificeHolderAnimationController animates startPull"));
    }

    [Fact]
    public void CameraMovesTowardTheViewAndBack()
    {
        Run("wait 0.1", "use CameraController startCameraMove newView", "wait 1");
        // The camera starts at (0, 5, 0) and heads for newView at (10, 0, 0); after 1 s it should
        // be past halfway but not there yet.
        Assert.InRange(Obj("CameraController").transform.position.x, 5f, 9.9f);
        Run("wait 4.1");
        // Vector3.Lerp clamps t to 1, so the end position is exactly 10 and not merely close to
        // it.
        Assert.Equal(10f, Obj("CameraController").transform.position.x);
        Run("use CameraController startCameraMoveReturn newView");
        // No frame runs after the return call, so the y of 5 (originalView's height) must be set
        // within the call itself.
        Assert.Equal(5f, Obj("CameraController").transform.position.y);
    }

    [Fact]
    public void GoalShowsItsTextAndAnimates()
    {
        Run("wait 0.1", "use tapeRecorderPickup pickupTape");
        Assert.Equal("DATA TAPES FOUND", Shown("goalTextObject"));
        // goalTextController is the object Bind created for that field, and Animator.SetTrigger
        // logs the trigger on it.
        Assert.True(Saw("goalTextController animates goalOn"));
    }
}
