// The host: lays out the level as its scene would and sends the engine's messages.
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Console;

// The steps share this one Level, so later steps see earlier state: the left arm is sent back,
// then attached, before the head and heart.
var level = new Level();
// Putting the left-arm pickup far below the level makes the kill-box touch visible as a jump back
// to the respawn point at (0, 1, 0).
level.items[0].transform.position = new Vector3(4, -20, 0);
level.Touch(0, "KillBox");
WriteLine($"1. kill box: left arm back at {level.items[0].transform.position}");
level.Touch(0, "LegRTrigger");
// The cast uses the stub's Object conversion, which turns false once the item is destroyed, so
// true means the wrong socket left the arm in place.
WriteLine($"2. wrong socket: LArm {level.ani.GetBool("LArm")}, left arm there {(bool)level.items[0]}");
for (int i = 0; i < 4; i++)
{
    level.Touch(i, Level.triggers[i]);
    WriteLine($"3. {Level.bools[i]} {level.ani.GetBool(Level.bools[i])}, shown {level.pieces[i].activeSelf}, part gone {!level.items[i]}, next out {level.items[i + 1].activeSelf}");
}
level.Touch(4, "HeadTrigger");
WriteLine($"4. head: music {level.music.isPlaying}, scream {level.scream.isPlaying}, monster follows {level.follow.enabled}");
for (int x = 1; x <= 3; x++)
{
    level.player.transform.position = new Vector3(x, 0, x);
    // Nothing runs frames here, so Update is delivered by hand after each player move.
    level.monster.SendMessage("Update");
    WriteLine($"   frame {x}: monster heads for {level.follow.follow.destination}");
}
level.Touch(5, "HeartTrigger");
WriteLine($"5. heart: monster follows {level.follow.enabled}, music {level.music.isPlaying}, scream {level.scream.isPlaying}");
// Real time must pass because the stub's Invoke fires from a delayed task, not from frames.
Thread.Sleep(1500);
WriteLine($"   a second later: scene {SceneManager.scene}");
new GameObject().AddComponent<Restart>().Done();
WriteLine($"6. Restart's Done: scene {SceneManager.scene}");

public class Level
{
    /// <summary>
    /// Parallel arrays: bools[i] is the Animator flag and triggers[i] the socket tag for the limb
    /// added i-th.
    /// </summary>
    public static string[] bools = { "LArm", "RArm", "LLeg", "RLeg" }, triggers = { "ArmLTrigger", "ArmRTrigger", "LegLTrigger", "LegRTrigger" };
    public GameObject player = new(), monster = new(), respawn = new();
    public Animator ani;
    public AudioSource scream, music;
    public Follow follow;
    public List<GameObject> items = new(), pieces = new();
    /// <summary>
    /// One script per Add call, in order: left arm, right arm, left leg, right leg, head, heart;
    /// Touch indexes this list.
    /// </summary>
    List<MonoBehaviour> parts = new();

    public Level()
    {
        var body = new GameObject();
        ani = body.AddComponent<Animator>();
        scream = body.AddComponent<AudioSource>();
        music = body.AddComponent<AudioSource>();
        music.Play();
        follow = monster.AddComponent<Follow>();
        follow.follow = monster.AddComponent<UnityEngine.AI.NavMeshAgent>();
        follow.target = player;
        follow.enabled = false;
        respawn.transform.position = new Vector3(0, 1, 0);
        Add<AddArmL>(); Add<AddArmR>(); Add<AddLegL>(); Add<AddLegR>(); Add<AddHead>(); Add<AddHeart>();
    }

    /// <summary>
    /// Item is the loose pickup, child carries the collider and script T under it, and piece is the
    /// hidden attached copy; only the first item starts shown, as items is still empty then.
    /// </summary>
    void Add<T>() where T : MonoBehaviour, new()
    {
        GameObject item = new(), child = new(), piece = new();
        item.SetActive(items.Count == 0);
        piece.SetActive(false);
        child.transform.parent = item.transform;
        child.AddComponent<Collider>();
        var part = child.AddComponent<T>();
        // Fields are filled by name; any name not listed receives the piece.
        foreach (var field in typeof(T).GetFields())
            field.SetValue(part, field.Name switch { "ani" => ani, "respawn" => respawn, "nav" => monster, "scream" => scream, "music" => music, "spawn" => null, _ => piece });
        // Sets the previous script's spawn to this item, chaining each part to the next pickup;
        // the last spawn stays null, and the first call finds no previous part.
        parts.LastOrDefault()?.GetType().GetField("spawn").SetValue(parts[^1], item);
        items.Add(item);
        pieces.Add(piece);
        parts.Add(part);
    }

    /// <summary>
    /// Fakes a trigger hit: the part's child gets OnTriggerEnter with a fresh Collider whose object
    /// carries the tag.
    /// </summary>
    public void Touch(int part, string tag) =>
        parts[part].gameObject.SendMessage("OnTriggerEnter", new GameObject { tag = tag }.AddComponent<Collider>());
}
