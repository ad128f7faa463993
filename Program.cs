/*
 * Builds a scene of stub game objects wired to the game's components, then plays a scripted run
 * through it. The Level constructor clears the shared static Engine.scene and creates every
 * object. These include a camera, the GameMan, eight room objects, two tagged trigger colliders
 * and the component for each room. Play then drives the run by sending OnTriggerEnter and
 * OnCollisionEnter messages, advancing whole frames with Engine.Frames and printing the resulting
 * state. Time.time is static and is not reset here, so it keeps running across Level instances.
 */
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

public class Level
{
    public GameMan gameMan;
    public GameTitle title;
    public Room2 room2;
    public JackOLantern[] lanterns = new JackOLantern[3];
    public Key key;
    public Bat bat;
    public Ghost ghost;
    public Door door;
    public Room8 room8;
    public CameraScroll scroll;
    public BoxCollider ground, enterRoom;

    /// <summary>
    /// Every GameObject adds itself to Engine.scene in its constructor. The initializer then sets
    /// the parent and the x position on the Transform that constructor created.
    /// </summary>
    static GameObject Make(Component parent = null, bool active = true, float x = 0) => new GameObject { activeSelf = active, transform = { parent = parent?.transform, position = new(x, 0, 0) } };

    static T Add<T>(Component parent = null) where T : Component, new() => Make(parent).AddComponent<T>();

    public Level()
    {
        Engine.scene.Clear();
        RenderSettings.ambientIntensity = 1;
        Add<Camera>();
        gameMan = new GameObject { tag = "Player" }.AddComponent<GameMan>();
        gameMan.elapsedTime = Add<TextMesh>();
        // Rooms and cameraPos are one shared list. Room i sits at x = 20 * i + 10 (room 0 at 10,
        // room 7 at 150), and only room 0 starts active.
        gameMan.rooms = gameMan.cameraPos = Enumerable.Range(0, 8).Select(i => Make(null, i == 0, 20 * i + 10)).ToList();
        ground = new GameObject { tag = "Ground" }.AddComponent<BoxCollider>();
        enterRoom = new GameObject { tag = "EnterRoom" }.AddComponent<BoxCollider>();
        title = Add<GameTitle>();
        title.gameObject.AddComponent<BoxCollider>();
        title.gameObject.AddComponent<Rigidbody>();
        title.title1 = Add<BoxCollider>().gameObject;
        title.title2 = Add<BoxCollider>().gameObject;
        title.door = Make();
        // Room2 is parented to the inactive second room. Its object and the lanterns under it fail
        // activeInHierarchy, so they get no frames until that room is set active.
        room2 = Add<Room2>(gameMan.rooms[1].transform);
        for (int i = 0; i < 3; i++)
        {
            var o = Make(room2);
            o.AddComponent<MeshRenderer>();
            o.AddComponent<Rigidbody>();
            o.AddComponent<CapsuleCollider>();
            lanterns[i] = o.AddComponent<JackOLantern>();
            o = lanterns[i].childObject = Make(lanterns[i]);
            o.AddComponent<SpriteRenderer>().enabled = false;
            o.AddComponent<Animator>().enabled = false;
        }
        // The key starts inactive and has no parent.
        room2.key = Make(null, false);
        key = room2.key.AddComponent<Key>();
        key.door = Make();
        bat = Add<Bat>();
        ghost = Add<Ghost>();
        ghost.xPosLeft = -2;
        ghost.xPosRight = 2;
        door = Add<Door>();
        door.porta = Make();
        room8 = Add<Room8>(gameMan.rooms[7].transform);
        room8.directionalLight = Add<Light>();
        room8.scaryStuff1 = Make(null, false);
        room8.scaryStuff2 = Make(null, false);
        room8.scaryStuff3 = Make(null, false);
        room8.bgMusic = Add<AudioSource>();
        room8.bgMusic.Play();
        room8.scream3 = Add<AudioSource>();
        room8.lightning = Add<AudioSource>();
        room8.door = Make();
        scroll = Add<CameraScroll>();
        scroll.speedSlider = Add<Slider>();
    }

    /// <summary>
    /// SendMessage reaches every MonoBehaviour on the target's object that declares a non-public
    /// method of this name.
    /// </summary>
    public static void Trigger(Component target, Collider other) => target.gameObject.SendMessage("OnTriggerEnter", other);

    /// <summary>
    /// Wraps the other object in a Collision, the argument OnCollisionEnter receives.
    /// </summary>
    public static void Hit(Component target, Component other) => target.gameObject.SendMessage("OnCollisionEnter", new Collision(other.gameObject));

    public static void Main() => new Level().Play();

    public void Play()
    {
        // One frame runs first so every active behaviour has had Start called before any message
        // arrives.
        Engine.Frames(1);
        Trigger(title, ground);
        WriteLine($"Title lands, door 1 open: {!title.door.activeSelf}");
        Enter();
        foreach (var lantern in lanterns)
        {
            Hit(lantern, ground);
            // At 0.02 s per frame, 50 frames advance Time.time by one second.
            Engine.Frames(50);
            WriteLine($"A lantern bursts: {room2.destroyedCount}, key shown: {key.gameObject.activeSelf}");
        }
        Hit(key, gameMan);
        WriteLine($"Key touched, door 2 open: {!key.door.activeSelf}");
        scroll.speedSlider.value = 3;
        // Six more entries, taking the printed room label from 3 to 8.
        for (int i = 3; i <= 8; i++)
            Enter();
        // 900 frames are 18 seconds of game time.
        Engine.Frames(900);
        door.OpenDoor();
        WriteLine($"Timer {gameMan.elapsedTime.text}: light on: {room8.directionalLight.enabled}, door 8 open: {!room8.door.activeSelf}, porta open: {!door.porta.activeSelf}");
        WriteLine($"Bat z {bat.transform.position.z:F2}, ghost x {ghost.transform.position.x:F2}, view x {scroll.transform.position.x:F2} at speed {scroll.moveSpeed}");
    }

    void Enter()
    {
        Trigger(gameMan, enterRoom);
        Engine.Frames(50);
        // The check treats an ambient intensity of exactly 0 as darkness.
        WriteLine($"Room {gameMan.currentRoom + 1}: camera x {Camera.main.transform.position.x:F2}, dark: {RenderSettings.ambientIntensity == 0}");
    }
}
