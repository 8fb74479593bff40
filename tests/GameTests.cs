// What the game does, played through the scenes that example/ builds, then the rules it rests on.
// One class: the tests share the engine's static state, so they run one after another.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Only active objects are found, so a null result means the object was destroyed or hidden.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name);
    static string Sprite(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;
    /// <summary>
    /// Counts every registered object, inactive ones included; the templates are named "Hit", not
    /// "Hit(Clone)", so they are not counted.
    /// </summary>
    static int Count(string name) => GameObject.all.Count(g => g.name == name);
    static void Do(params string[] lines) { foreach (var line in lines) Program.Do(line); }
    /// <summary>
    /// Menu, difficulty choice, then one more frame.
    /// </summary>
    static void Level(string difficulty = "medium") { Program.Start(); Do("ui " + difficulty, "run 1"); }
    /// <summary>
    /// Inverts Camera.ScreenToWorldPoint for the main camera at the origin: world (0, 3) becomes
    /// pixel (400, 480). Each click runs one frame.
    /// </summary>
    static void Click(string name) { var p = Find(name).transform.position; Do($"click {400 + p.x * 60} {300 + p.y * 60}"); }
    // The lowest and highest the object gets along one axis over the frames.
    static (double, double) Range(string name, int frames, Func<Vector3, float> axis)
    {
        var t = Find(name).transform;
        // Both bounds start at 0, so the range always includes 0, which suits objects that start
        // there; results are rounded to one decimal.
        float min = 0, max = 0;
        for (int i = 0; i < frames; i++)
        {
            Do("run 1");
            min = Math.Min(min, axis(t.position));
            max = Math.Max(max, axis(t.position));
        }
        return (Math.Round(min, 1), Math.Round(max, 1));
    }

    /// <summary>
    /// Puts the player's box on the boss's box so they overlap in the next frames.
    /// </summary>
    static void Die() { Find("Player").transform.position = Find("Boss").transform.position; Do("run 2"); }

    [Fact]
    public void MenuShowsTheMenuScreenThenTheDifficulties()
    {
        Program.Start();
        Assert.NotNull(Find("MenuScreen"));
        Assert.Null(Find("DiffScreen"));
        Do("ui start");
        Assert.Null(Find("MenuScreen"));
        Assert.NotNull(Find("DiffScreen"));
    }

    [Theory]
    [InlineData("easy", 1)]
    [InlineData("medium", 3)]
    [InlineData("hard", 8)]
    public void EachDifficultyGivesTheEnemyItsHits(string difficulty, int hits)
    {
        Level(difficulty);
        // Each Click runs a frame, so hits - 1 hits land before the check that the enemy survives.
        for (int i = 1; i < hits; i++) Click("Enemy");
        Do("run 1");
        Assert.NotNull(Find("Enemy"));
        Click("Enemy");
        Do("run 1");
        Assert.Null(Find("Enemy"));
    }

    [Fact]
    public void PlayerRunsAndJumpsOnlyFromTheGround()
    {
        Level();
        var player = Find("Player").transform;
        Do("run 10 right");
        // Ten frames of 0.02 s move the player one unit, from x -6 to -5.
        Assert.Equal(-5, player.position.x, 3);
        Do("key Jump", "run 10");
        Assert.True(player.position.y > 1);
        // The second Jump comes in mid-air; 65 frames bring the player back down to the floor at y
        // = 0.
        Do("key Jump", "run 65");
        Assert.Equal(0, player.position.y);
    }

    [Fact]
    public void ClickHitsWhereItPointsButNotWhenDead()
    {
        Level();
        Do("click 400 480");
        Click("Enemy");
        Assert.Equal(new Vector3(0, 3, 20), Find("Hit(Clone)").transform.position);
        Assert.Equal(1, Count("Hit(Clone)"));
        Die();
        Do("click 400 480");
        Assert.Equal(1, Count("Hit(Clone)"));
    }

    [Fact]
    public void SkillComesAtESpotLastsTwoSecondsAndCoolsDownForSix()
    {
        Level();
        Do("key E", "run 1");
        Assert.Equal(new Vector3(-2, 0, 0), Find("Skill(Clone)").transform.position);
        Assert.Equal("off", Sprite("SkillIcon"));
        // The second E falls in the cooldown; 91 frames after the skill appears is 1.82 s, and 15
        // more reach 2.12 s.
        Do("key E", "run 90");
        Assert.Equal(1, Count("Skill(Clone)"));
        Do("run 15");
        Assert.Equal(0, Count("Skill(Clone)"));
        // The 200 frames take the time past six seconds since the skill appeared.
        Do("run 200");
        Assert.Equal("on", Sprite("SkillIcon"));
        Do("key E");
        Assert.Equal(1, Count("Skill(Clone)"));
    }

    [Fact]
    public void SkillThatTouchesNothingStays()
    {
        Level();
        // Moves the enemy far out of the skill's reach, so nothing overlaps it.
        Find("Enemy").transform.position = new Vector3(0, 50, 0);
        Do("key E", "run 150");
        Assert.Equal(1, Count("Skill(Clone)"));
    }

    [Fact]
    public void EnemyPatrolsItsBordersHurtsThePlayerAndFallsToASkill()
    {
        Level();
        // 250 frames is five seconds of patrol.
        Assert.Equal((-2.0, 2.0), Range("Enemy", 250, p => p.x));
        Find("Player").transform.position = Find("Enemy").transform.position;
        Do("run 2");
        Assert.Equal("2", Sprite("Hearts"));
        Do("key E", "run 1");
        Assert.Null(Find("Enemy"));
    }

    [Fact]
    public void BossPatrolsFiresEveryTwoSecondsOnceHitAndFallsToTwentyHits()
    {
        Level();
        Assert.Equal((-3.0, 3.0), Range("Boss", 470, p => p.y));
        Assert.Equal(0, Count("Bullet(Clone)"));
        Click("Boss");
        Do("run 1");
        Assert.Equal(4.5, Find("Bullet(Clone)").transform.position.x, 3);
        // Within 98 frames the first bullet has reached the player, cost one heart and gone.
        Do("run 97");
        Assert.Equal((0, "2"), (Count("Bullet(Clone)"), Sprite("Hearts")));
        // Lifts the player clear, so the next bullet misses and the hearts stay at 2.
        Find("Player").transform.position = new Vector3(-6, 100, 0);
        Do("run 5");
        var second = Find("Bullet(Clone)");
        Do("run 105");
        Assert.Equal((false, "2"), (second.activeSelf, Sprite("Hearts")));
        // With the first click that makes 19 hits; the 20th matches bossHp.hp = 20.
        for (int i = 1; i < 19; i++) Click("Boss");
        Do("run 1");
        Assert.NotNull(Find("Boss"));
        Click("Boss");
        Do("run 1");
        Assert.Null(Find("Boss"));
        Assert.Null(Find("Wall"));
    }

    [Fact]
    public void SkillTakesThreeFromTheBoss()
    {
        Level();
        // Sixteen clicks plus the skill's three take 19 of 20, so one more click finishes the
        // boss.
        for (int i = 0; i < 16; i++) Click("Boss");
        Do("key E", "run 1");
        Find("Skill(Clone)").transform.position = Find("Boss").transform.position;
        Do("run 2");
        Assert.NotNull(Find("Boss"));
        Click("Boss");
        Do("run 1");
        Assert.Null(Find("Boss"));
    }

    [Fact]
    public void PlayerCollectsCoinsDiesRespawnsAndReachesTheEnd()
    {
        Level();
        Assert.Equal(("3", "0"), (Sprite("Hearts"), Sprite("Coins")));
        // Twelve frames move the player from x -6 to -4.8, within 1 of the coin at -4.
        Do("run 12 right", "run 1");
        Assert.Null(Find("Coin"));
        Assert.Equal("1", Sprite("Coins"));
        Die();
        Assert.NotNull(Find("DeathScreen"));
        Assert.Equal(0, Time.timeScale);
        Do("ui respawn", "run 1");
        Assert.NotNull(Find("Coin"));
        Assert.Null(Find("DeathScreen"));
        Assert.Equal(1, Time.timeScale);
        Find("Player").transform.position = new Vector3(7, 0, 0);
        Do("run 1");
        Assert.NotNull(Find("EndScreen"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void HudShowsTheSpriteOfEachHeartAndCoinCount()
    {
        Level();
        var hud = Find("HUD").GetComponent<heartnum>();
        for (int n = 0; n < hud.numbers.Length; n++)
        {
            // Hearts cycle through 1 to 3, since n % 4 is clamped at 1.
            hud.gethp(Math.Max(n % 4, 1));
            hud.getcoin(n);
            Do("run 1");
            Assert.Equal(("" + Math.Max(n % 4, 1), "" + n), (Sprite("Hearts"), Sprite("Coins")));
        }
    }

    [Fact]
    public void MusicPlaysAtItsVolumeAndStopsWhenThePlayerDies()
    {
        Level();
        var audio = Find("Camera").GetComponent<AudioSource>();
        Assert.Equal((0.05f, true), (audio.volume, audio.isPlaying));
        Do("ui currentVol 0.5");
        Assert.Equal(0.5f, audio.volume);
        Die();
        Do("run 1");
        Assert.False(audio.isPlaying);
    }

    [Fact]
    public void PauseStopsTimeAndClicksUntilResumedAndReturnsToTheMenu()
    {
        Level();
        Do("key Escape");
        Assert.NotNull(Find("PauseScreen"));
        Assert.Equal(0, Time.timeScale);
        // The click comes while paused.
        Do("click 400 480");
        Assert.Equal(0, Count("Hit(Clone)"));
        Do("ui resume");
        Assert.Null(Find("PauseScreen"));
        Assert.Equal(1, Time.timeScale);
        Do("ui menuReturn");
        Assert.NotNull(Find("Menu"));
    }
}
