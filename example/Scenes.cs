/*
 * Builds both scenes in code. Title and Level each empty the shared name-to-object map, create
 * objects through Obj, add components and set the fields a scene needs, then call Bind. Bind fills
 * every remaining null inspector field from the object or audio asset of the same name, then hides
 * the objects listed as hidden. Fields set by hand must be set before Bind, because it skips any
 * field that is not null. Program and the tests reach the scene only through objects, where
 * several keys may share one GameObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

//description: builds the game's two scenes as the inspector would set them up. Each script sits on
//its own object named after it; every field that is not set by hand gets the one object of its name.

public static class Scenes
{
    /// <summary>
    /// Holds the current scene's objects by name. It is emptied at each build, and alias keys can
    /// map to a GameObject already listed under another name.
    /// </summary>
    public static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// This map is never cleared, so an audio clip or snapshot of a given name is the same instance
    /// in every scene built.
    /// </summary>
    static readonly Dictionary<string, object> assets = new Dictionary<string, object>();

    //objects that the scripts switch on, so the scene saves them switched off
    const string hiddenAtStart = "buttonOn introCamera1 introCamera2 introCamera3 introCamera4 introCamera5 glitchCam " +
        "tripCamera tripMainCamera compassCanvasRandom underGroundArea notePanel key firePlace fireParticleSystem churchFire bloodStream " +
        "cultists tripPrism videoPanel sacrificeCamera caveEndingCamera churchCamera spaceCamera spaceObjects videoCam " +
        "churchObjects churchTerrain stuffToEnable nextTutorial helmet helmetEquipped lighterEquipped helmetEquippedIcon " +
        "helmetInventroyIcons hornInventroyIcons questUIStrike questUIStrikeStation controlsImage highlightObject";

    public static void Register()
    {
        // Indices 0 and 1 are the ones Program.Main and the tests pass to SceneManager.LoadScene.
        SceneManager.Register(0, Title);
        SceneManager.Register(1, Level);
    }

    static void Title()
    {
        // LoadScene has already dropped the previous scene's objects before the builder runs; this
        // removes their names.
        objects.Clear();
        Obj("playButton").AddComponent<Button>();
        Obj("playButton").AddComponent<mainMenuButtonHighlight>();
        Obj("startMenu").AddComponent<startMenu>();
        Obj("EventSystem").AddComponent<EventSystem>();
        Bind();
    }

    static void Level()
    {
        objects.Clear();
        Obj("UI").AddComponent<PauseMenu>();
        GameObject player = Obj("player");
        // Trigger scripts test for the "Player" tag, and the Collider gives Program's enter and
        // exit commands something to pass.
        player.tag = "Player";
        player.AddComponent<Collider>();
        playerController controller = player.AddComponent<playerController>();
        controller.speed = 2f;
        // Set by hand so that Bind leaves it alone rather than creating an empty object named
        // currentCamera.
        controller.currentCamera = Obj("overviewCam");
        player.AddComponent<playerControllerFlipped>().speed = 2f;
        // Starts disabled so that only one of the two controllers moves the player at a time.
        player.GetComponent<playerControllerFlipped>().enabled = false;
        player.AddComponent<itemsController>();
        footstepAudioController footsteps = player.AddComponent<footstepAudioController>();
        // Bind fills only GameObject, Component and audio fields, so this array and the two timing
        // floats are set here.
        footsteps.audioSources = new[] { Obj("footstep1").AddComponent<AudioSource>(), Obj("footstep2").AddComponent<AudioSource>() };
        footsteps.timeLower = 0.3f;
        footsteps.timeUpper = 0.5f;
        Obj("EventSystem").AddComponent<EventSystem>();
        // These classes are kept out of the loop below: the title-scene scripts, PauseMenu
        // (already on UI) and script.
        Type[] elsewhere = { typeof(script), typeof(startMenu), typeof(mainMenuButtonHighlight), typeof(PauseMenu) };
        // Every other MonoBehaviour type in the game's assembly that is not already on the player
        // gets an object named after its class. That is what Get<T> and the tests rely on.
        foreach (Type type in typeof(PauseMenu).Assembly.GetTypes())
            if (type.IsSubclassOf(typeof(MonoBehaviour)) && !elsewhere.Contains(type) && player.GetComponent(type) == null)
                Obj(type.Name).AddComponent(type);

        //one object for each role that the scripts call by several names
        objects["overviewCamera"] = objects["overviewcam"] = Obj("overviewCam");
        // Through this alias, a GoalReachedController field named goalReachedObject is filled by
        // Bind with the component on GoalReachedController's object.
        objects["goalReachedObject"] = Obj("GoalReachedController");
        objects["tripNote"] = Obj("teleportToTrip");
        objects["tapeMachine"] = Obj("tapeRecorderChurch");
        objects["churchZoneBox"] = Obj("enableArea");
        objects["areaObjects"] = Obj("churchObjects");
        objects["areaTerrain"] = Obj("churchTerrain");
        // Set while Host.loading is true, so Host.Change records the value but prints no line.
        Obj("mainCamera").AddComponent<postVHSPro>().feedbackOn = true;
        Obj("glitchCam").AddComponent<postVHSPro>();

        // The video ends 10 game seconds after Play, which prints "ends" and raises
        // loopPointReached.
        Obj("introVideoPlayer").AddComponent<VideoPlayer>().length = 10;
        Obj("creditsVideoPlayer").AddComponent<VideoPlayer>().length = 10;
        // Here the field name differs from the object it should hold, so it is set before Bind
        // would give it an empty cameraOne object.
        Get<multiRoomCamController>().cameraOne = Obj("roomCamera");
        // The chained assignment puts both CameraController and originalView at (0, 5, 0). The
        // tests measure the camera move, teleport and fall against these points.
        Obj("CameraController").transform.position = Obj("originalView").transform.position = new Vector3(0f, 5f, 0f);
        Obj("newView").transform.position = new Vector3(10f, 0f, 0f);
        Obj("teleportPoint").transform.position = new Vector3(0f, -50f, 0f);
        Obj("returnTeleportPoint").transform.position = new Vector3(20f, 0f, 0f);
        Obj("fallReturnPoint").transform.position = new Vector3(0f, 0f, 20f);
        Get<CameraController>().transitionSpeed = 2f;
        Get<introVideo>().locationText = "THE OIL FIELD";
        Get<locationNameNoEnable>().locationText = "THE CAVE";
        Get<note>().noteTextContent = "Day 12. The drill went through into something hollow.";
        Get<noteCrane>().noteTextContent = "The crane is out of order. Check in at the station.";
        Get<noteCrane>().goalTextStation = "FIND THE STATION";
        Get<noteWithPassword>().noteTextContent = "The box code is under the oil field sign.";
        Get<noteWithPassword>().whichPassword = "oilFieldHidden";
        Get<noteWithPassword>().goalText = "OPEN THE BOX";
        Get<teleportToTrip>().noteTextContent = "Don't listen to the tapes alone.";
        Get<putOnHelmet>().goalText = "HELMET ON";
        Get<putOnHelmet>().explanationText = "THE DOOR IS OPEN";
        Get<tapeRecorderChurch>().goalTextTape = "TAPE HEARD";
        Get<horn>().goalText = "OFFERING FOUND";
        Get<tutorialTextTrigger>().isNotLastTutorial = true;
        // Runs last so that every field set above is kept.
        Bind();
    }

    /// <summary>The level's object of that name, made if it isn't there yet.</summary>
    public static GameObject Obj(string name)
    {
        // Any name yields an object, so a field name no line here mentions still gets a fresh,
        // empty, active object.
        if (!objects.TryGetValue(name, out GameObject gameObject))
            objects[name] = gameObject = new GameObject(name);
        return gameObject;
    }

    /// <summary>
    /// Gets the component of type T on the object named exactly as T's class. This works only for
    /// classes the loop in Level gave an object.
    /// </summary>
    static T Get<T>() where T : Component => Obj(typeof(T).Name).GetComponent<T>();

    /// <summary>
    /// Fills each unset inspector field (public or [SerializeField]) with the object of its name,
    /// the component of the field's type on it, or the audio asset of its name; then switches off
    /// what the scene saves switched off.
    /// </summary>
    static void Bind()
    {
        // Distinct removes alias duplicates. ToList takes a snapshot because Obj adds to objects
        // during the loop, and changing a Dictionary while its Values are enumerated throws.
        // Objects first created during Bind are not bound themselves.
        foreach (MonoBehaviour behaviour in objects.Values.Distinct().ToList().SelectMany(o => o.GetComponents<MonoBehaviour>()))
            foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Skips private fields without SerializeField and any field already set. A
                // value-type field boxes to non-null, so a float such as speed is never filled and
                // keeps 0 unless set above.
                if (!(field.IsPublic || field.IsDefined(typeof(SerializeField))) || field.GetValue(behaviour) != null)
                    continue;
                Type type = field.FieldType;
                object value = null;
                // A field GameObject notePanel receives the object notePanel. A field Text
                // noteText receives the Text on noteText, added if it is missing.
                if (type == typeof(GameObject))
                    value = Obj(field.Name);
                else if (type.IsSubclassOf(typeof(Component)))
                    value = Obj(field.Name).GetComponent(type) ?? Obj(field.Name).AddComponent(type);
                else if ((type == typeof(AudioMixerSnapshot) || type == typeof(AudioClip)) && !assets.TryGetValue(field.Name, out value))
                {
                    assets[field.Name] = value = Activator.CreateInstance(type);
                    type.GetField("name").SetValue(value, field.Name);
                }
                // Strings, arrays and other field types stay null.
                if (value != null)
                    field.SetValue(behaviour, value);
            }
        // Hiding comes after binding, so fields still point at these objects. Names never created
        // are skipped.
        foreach (string name in hiddenAtStart.Split(' '))
            if (objects.TryGetValue(name, out GameObject hidden))
                hidden.SetActive(false);
    }
}
