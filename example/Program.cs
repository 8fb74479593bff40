// Plays the Unity editor's part: builds the menu (scene 0) and the level (scene 1) from the game's scripts
// on the stand-in engine, then runs frames on commands read from standard input (see README.md).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the index last handed to Build; only the "show" command reads it.
/// </summary>
public static class Program
{
    static int scene;

    public static void Main()
    {
        Start();
        // Each line of standard input is one command; the loop ends at end of input, and unknown
        // or empty commands fall through the switch and do nothing.
        for (string line; (line = Console.ReadLine()) != null;) Do(line);
    }

    // Loads the menu, then runs the frame of the load and the one of its scripts' Start.
    public static void Start()
    {
        // The hook must be in place before LoadScene, because the load is only pending until the
        // end of the next Frame, which then calls SceneManager.build.
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
        // The scene is still empty during this frame; scene 0 is built at its end, so the
        // following frame is the first its scripts see.
        Step("");
        Step("");
    }

    /// <summary>
    /// The key and axis hold for this one frame, since the next Step overwrites both.
    /// </summary>
    static void Step(string down, float axis = 0)
    {
        Input.down = down;
        Input.axis = axis;
        GameObject.Frame();
    }

    public static void Do(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case "run":
                // "run N [dir]" runs N frames with the axis at -1 for "left", +1 for any other
                // third word and 0 without one; "run 10 right" gives ten frames at +1, and a
                // missing or non-numeric count throws.
                for (int i = int.Parse(w[1]); i > 0; i--) Step("", w.Length < 3 ? 0 : w[2] == "left" ? -1 : 1);
                break;
            case "key":
                // The word is matched as given by GetButtonDown and GetKeyDown, e.g. "key Jump",
                // "key E" or "key Escape".
                Step(w[1]);
                break;
            case "click":
                // Screen pixels: with the main camera at the origin, "click 400 480" points at
                // world (0, 3), since (400 - 400) / 60 = 0 and (480 - 300) / 60 = 3.
                Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
                Step("Mouse0");
                break;
            case "ui":
                // Searches active objects in creation order and takes the first script with a
                // public method of that name; if none has it, only the frame below runs.
                var script = GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<MonoBehaviour>())
                    .FirstOrDefault(m => m.GetType().GetMethod(w[1]) != null);
                // A third word is parsed as the method's one float argument, e.g. "ui currentVol
                // 0.5".
                script?.GetType().GetMethod(w[1]).Invoke(script, w.Length < 3 ? null : new object[] { float.Parse(w[2]) });
                Step("");
                break;
            case "show":
                Console.WriteLine($"scene {scene} time {Time.time:F2} timeScale {Time.timeScale}");
                foreach (var g in GameObject.all.Where(g => g.activeSelf))
                {
                    var p = g.transform.position;
                    var sprite = g.GetComponent<SpriteRenderer>()?.sprite;
                    var audio = g.GetComponent<AudioSource>();
                    Console.WriteLine($"{g.name} {g.tag} {p.x:F2} {p.y:F2}" + (sprite == null ? "" : " sprite " + sprite.name)
                        + (audio == null ? "" : $" volume {audio.volume} playing {audio.isPlaying}"));
                }
                break;
        }
    }

    /// <summary>
    /// Every new GameObject joins GameObject.all on construction, so the order of Add calls sets
    /// the order Find and "ui" search and the reverse order of Update. The box is a 1 x 1
    /// Collider2D.
    /// </summary>
    static GameObject Add(string name, float x = 0, float y = 0, string tag = "Untagged", bool box = false)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        if (box) g.AddComponent<Collider2D>();
        return g;
    }

    /// <summary>
    /// Templates stay inactive so they get no frames, collisions or Find hits; copies made by
    /// Instantiate are new GameObjects and so start active.
    /// </summary>
    static GameObject Prefab(string name, string tag)
    {
        var g = Add(name, 0, 0, tag, true);
        g.SetActive(false);
        return g;
    }

    static Sprite Sprite(string name) => new Sprite { name = name };

    static void Build(int index)
    {
        scene = index;
        if (index == 0)
        {
            var menu = Add("Menu").AddComponent<menuButtons>();
            menu.menuScreen = Add("MenuScreen");
            menu.diffScreen = Add("DiffScreen");
            return;
        }
        var hit = Prefab("Hit", "playerHits");
        // Pointing a field at its own object makes Instantiate point the clone's field at the
        // clone itself.
        hit.AddComponent<attackDes>().origin = hit;
        var skill = Prefab("Skill", "playerHits3");
        skill.AddComponent<eDestroy>().eSkil = skill;
        var bullet = Prefab("Bullet", "enemyHits");
        var bulBeh = bullet.AddComponent<bulBeh>();
        bulBeh.speed = 5;
        bulBeh.bullet = bullet;

        var camera = Add("Camera");
        var cam = camera.AddComponent<Camera>();
        // pause before attack: it tells attack of a pause before attack reads the click
        camera.AddComponent<pause>().pauseScreen = Add("PauseScreen");
        var attack = camera.AddComponent<attack>();
        attack.cam = cam;
        attack.origin = hit;
        var audio = camera.AddComponent<AudioSource>();
        camera.AddComponent<music>().AudioSource = audio;

        var hud = Add("HUD").AddComponent<heartnum>();
        hud.heartNums = Add("Hearts");
        hud.heartNums.AddComponent<SpriteRenderer>();
        hud.coinNums = Add("Coins");
        hud.coinNums.AddComponent<SpriteRenderer>();
        // Sprites are named "0", "1", … so the HUD's counts can be read back as sprite names.
        for (int i = 0; i < hud.numbers.Length; i++) hud.numbers[i] = Sprite("" + i);
        var icon = Add("SkillIcon");
        icon.AddComponent<SpriteRenderer>();
        var skillAni = icon.AddComponent<skillAni>();
        skillAni.on = Sprite("on");
        skillAni.off = Sprite("off");

        var player = Add("Player", -6, 0, "Player", true);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<move>();
        var hp = player.AddComponent<playerHpSystem>();
        hp.hp = 3;
        hp.deathSceen = Add("DeathScreen");
        hp.endScreen = Add("EndScreen");
        player.AddComponent<eSkill>().eSki = skill;
        Add("eSpot", -2);

        var coin = Add("Coin", -4, 0, "coin", true);
        coin.AddComponent<coinSys>().coin = coin;

        var enemy = Add("Enemy", 0, 0, "enemyHits", true);
        enemy.AddComponent<enebeh>().speed = 2;
        var enemyHp = enemy.AddComponent<hpSystem>();
        enemyHp.hp = 3;
        enemyHp.existence = enemy;
        // Two 1 x 1 boxes overlap when their centres are less than 1 apart, so borders at x ±3 are
        // touched once the enemy passes x ±2.
        Add("Border", -3, 0, "border", true);
        Add("Border", 3, 0, "border", true);

        var boss = Add("Boss", 5.5f, 0, "enemyHits3", true);
        boss.AddComponent<bossBeh>().speed = 1;
        var bossHp = boss.AddComponent<bossHp>();
        bossHp.hp = 20;
        bossHp.existence = boss;
        bossHp.wall = Add("Wall", 4);
        var bossAtt = boss.AddComponent<bossAtt>();
        bossAtt.bossBullet = bullet;
        // At x = 4.5 + 400 / 60, a screen x of 0 maps through ScreenToWorldPoint to world x 4.5.
        bossAtt.bossCam = Add("BossCam", 4.5f + 400 / 60f, 5).AddComponent<Camera>();
        Add("Border", 5.5f, -4, "border", true);
        Add("Border", 5.5f, 4, "border", true);

        Add("FireBorder", -7, 0, "fireborder", true);
        // The player's box reaches this one when its centre passes x 5.5.
        Add("End", 6.5f, 0, "end", true);
    }
}
