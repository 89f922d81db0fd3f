using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using RDR2;
using RDR2.Math;
using RDR2.Native;
using Xunit;

/// <summary>The mod as the stand-in host loads and drives it: ticks, keys and the held control.</summary>
public class WorldWarTests
{
    /// <summary>
    /// The value the tests expect as the companion's held weapon and its ammo key after the arming
    /// row. It is compared as a raw number only.
    /// </summary>
    const uint Repeater = 1999408598u;

    /// <summary>Starts the mod and runs its first tick, on a copy of the settings file when one is given.</summary>
    static string start(string settingsfile = null)
    {
        Host.Start(typeof(WorldWar.WorldWar).Assembly);
        // Host.Scripts[0] is taken to be the mod's instance. The private field is set before the
        // first tick runs, so anything the mod does with the settings file on that tick already
        // uses the given path.
        if (settingsfile != null) typeof(WorldWar.WorldWar).GetField("settingsfile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Host.Scripts[0], settingsfile);
        return Host.Run("tick 1");
    }

    /// <summary>Runs the commands and returns what the last of them printed.</summary>
    static string run(params string[] commands)
    {
        string output = "";
        // Each command's result replaces the last, so only the final command's lines come back.
        // Run clears fades and subtitles once printed, so they never carry over to a later
        // command.
        foreach (string command in commands) output = Host.Run(command);
        return output;
    }

    /// <summary>Opens the menu beside the companion, holds weapon-select once for each row down, and chooses with F1.</summary>
    static string choose(int row)
    {
        run("key E", "tick 1");
        for (int i = 1; i < row; i++) run("press", "tick 1", "release", "tick 10");
        return run("key F1", "tick 1");
    }

    static T field<T>(string name)
    {
        // GetField returns null for a wrong name, which fails here with a NullReferenceException.
        // A wrong T fails with an InvalidCastException.
        return (T)typeof(WorldWar.WorldWar).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Host.Scripts[0]);
    }

    static List<Ped> group(string name)
    {
        // GET_HASH_KEY lower-cases the name, so "PLAYER" and "player" select the same group.
        return World.Peds.Where(p => p.RelationshipGroup == MISC.GET_HASH_KEY(name)).ToList();
    }

    static eRelationshipType relation(string from, string to)
    {
        // The indexer throws KeyNotFoundException for a pair the mod never set, so a missing
        // relation fails the test instead of reading a default.
        return World.Relationships[Tuple.Create(MISC.GET_HASH_KEY(from), MISC.GET_HASH_KEY(to))];
    }

    /// <summary>The y of the red selection bar in what a command printed, or null when none was drawn.</summary>
    static float? bar(string output)
    {
        // The bar is matched as a 290 by 30 sprite at x 95 with color ebff0000. Only the first
        // match's y is returned.
        Match m = Regex.Match(output, @"sprite \S+ at \(95, (\d+)\) size 290x30 argb ebff0000");
        return m.Success ? float.Parse(m.Groups[1].Value) : (float?)null;
    }

    static string copyofsettings()
    {
        string copy = Path.GetTempFileName();
        // The test works on a temporary copy of the WorldWar.ini that sits beside the mod
        // assembly, so rewriting settings never touches the shipped file.
        File.Copy(Path.Combine(Path.GetDirectoryName(typeof(WorldWar.WorldWar).Assembly.Location), "WorldWar.ini"), copy, true);
        return copy;
    }

    [Fact]
    public void StartSetsTheRelationsAndPutsTheCompanionBesideThePlayerOnce()
    {
        Host.Start(typeof(WorldWar.WorldWar).Assembly);
        // Both keys arrive before the first tick. After that tick and one more, the checks still
        // expect exactly the player plus one companion, so neither key nor the second tick adds a
        // ped.
        run("key E", "key F1", "tick 1");
        Assert.Equal(eRelationshipType.Hate, relation("badder", "PLAYER"));
        Assert.Equal(eRelationshipType.Hate, relation("badder", "gooder"));
        Assert.Equal(eRelationshipType.Hate, relation("gooder", "badder"));
        Assert.Equal(eRelationshipType.Neutral, relation("gooder", "PLAYER"));
        Ped companion = Assert.Single(group("m8tbad"));
        // The companion must stand within 5.9 units of the player, who starts at the origin.
        Assert.True(companion.Position.DistanceTo(Game.Player.Character.Position) < 5.9f);
        string output = run("tick 1");
        Assert.Equal(2, World.Peds.Count);
        // Groups are listed in the order they were added. "PLAYER" comes first because World.Reset
        // adds it before the mod runs.
        Assert.Equal(new[] { "PLAYER", "gooder", "badder", "m8tbad" }, World.RelationshipGroups);
        Assert.Contains("Press E to give orders", output);
    }

    [Fact]
    public void MenuOpensBesideTheCompanionMovesWithHoldsAndJoinsTheGarrisonsOnF1()
    {
        start();
        // At x 100 the player is too far from the companion for E to draw a bar. At x 1 the same
        // key opens the menu.
        Assert.Null(bar(run("at 100 0 0", "key E", "tick 1")));
        string menu = run("at 1 0 0", "key E", "tick 1");
        // Nine rows, 30 apart, from y 170 to 410. Row n sits at 170 + 30(n - 1), so row 3 is at
        // 230 and row 9 at 410.
        Assert.Equal(9, Regex.Matches(menu, @"text "".+"" at \(135, (170|200|230|260|290|320|350|380|410)\)").Count);
        Assert.Equal(170f, bar(menu));
        Assert.Equal(200f, bar(run("press", "tick 2", "release", "tick 1")));
        string chosen = run("key F1", "tick 1");
        Assert.Null(bar(chosen));
        Assert.Contains("subtitle: You have joined the Guarma garrisons", chosen);
        // The 70 allies match the three garrison lists of 21, 23 and 26 that the Guarma test
        // reads.
        Assert.Equal(21 + 23 + 26, group("gooder").Count);
        Assert.Empty(group("badder"));

        // F1 with the menu shut does nothing, and E opens it again from the first row.
        run("tick 10", "key F1", "tick 1", "key E");
        Assert.Equal(170f, bar(run("tick 1")));
        Assert.Equal(70, group("gooder").Count);
        // Eight steps from row 1 reach row 9 at 410. One more step wraps back to 170.
        for (int i = 0; i < 8; i++) run("press", "tick 1", "release", "tick 10");
        Assert.Equal(410f, bar(run("tick 1")));
        Assert.Equal(170f, bar(run("press", "tick 1", "release", "tick 10")));
    }

    [Fact]
    public void ArmingGivesTheCompanionTheRepeaterAndMakesItLikeThePlayer()
    {
        start();
        // Row 6 is the arming row.
        choose(6);
        Ped companion = Assert.Single(group("m8tbad"));
        Assert.Equal(Repeater, companion.Weapons.Current);
        Assert.Equal(900, companion.Weapons.Ammo[Repeater]);
        Assert.Equal(eRelationshipType.Like, relation("m8tbad", "PLAYER"));
    }

    [Fact]
    public void FadesAndSubtitlesRowsRewriteTheSettingsReadAtTheNextStart()
    {
        string settings = copyofsettings();
        start(settings);
        choose(7);
        // Every start reuses the same copy, so row 8's change lands on top of row 7's. The third
        // start then reads both lines as False, and the raid prints no fade and no subtitle.
        Assert.Equal(new[] { "False", "False" }, File.ReadAllLines(settings));
        start(settings);
        choose(8);
        Assert.Equal(new[] { "False", "True" }, File.ReadAllLines(settings));
        start(settings);
        string raid = choose(3);
        Assert.Single(World.Vehicles);
        Assert.DoesNotContain("fade:", raid);
        Assert.DoesNotContain("subtitle:", raid);
        File.Delete(settings);
    }

    [Fact]
    public void FightingGuarmaBuildsTheCampsAndTheIdleHostileGarrisons()
    {
        start();
        string output = choose(1);
        Assert.Contains("fade: out 500", output);
        Assert.Contains("fade: in 500", output);
        Assert.Contains("subtitle: The Guarma garrisons stand against you", output);
        // 64 props in all, 17 of them attached to the first tall fence.
        Assert.Equal(41 + 17 + 6, World.Props.Count);
        Prop root = World.Props.First(p => p.Model == "p_fencetall_05a");
        Assert.Equal(17, World.Props.Count(p => p.AttachedTo == root));
        Assert.Equal(new[] { "Ammo", "Ammo", "Ammo", "Ammo", "Food", "Food" }, World.Blips.Select(b => b.Label).OrderBy(l => l));
        // Each blip must sit exactly on some prop's position, with a distance of zero.
        Assert.All(World.Blips, b => Assert.Contains(World.Props, p => p.Position.DistanceTo(b.Position) == 0f));
        Assert.Equal(21, field<List<Ped>>("subenemlist").Count);
        Assert.Equal(23, field<List<Ped>>("secenemlist").Count);
        Assert.Equal(26, field<List<Ped>>("mainenemlist").Count);
        Assert.Equal(70, group("badder").Count);
        // The garrisons spawn with setattack cleared: each guard holds its post or patrols it.
        Assert.All(group("badder"), p => Assert.DoesNotContain("fight", p.Task.Current));
        // 5 + 10 + 5 = 20 guards patrol; the other 50 hold their posts.
        Assert.Equal(5 + 10 + 5, group("badder").Count(p => p.Task.Current.StartsWith("wander")));
    }

    [Fact]
    public void SwampRaidPutsABoatUnderItsCrewAndAConfiguredEnemyOnEachPoint()
    {
        start();
        string output = choose(3);
        Assert.Contains("subtitle: The swamp raid has begun", output);
        Vehicle boat = Assert.Single(World.Vehicles);
        // The boat is counted as placed if it lies within 3 units of this point.
        Assert.True(boat.Position.DistanceTo(new Vector3(2308.622f, -329.0553f, 42.00544f)) < 3f);
        List<Ped> enemies = group("badder");
        Assert.Equal(4 + 5 + 5, enemies.Count);
        Assert.All(enemies, p => Assert.Equal(0.6f, p.Speed));
        // 14 distinct positions for 14 enemies means no two share a point.
        Assert.Equal(14, enemies.Select(p => p.Position).Distinct().Count());
        Assert.Equal(14, field<List<Ped>>("pedlist").Count);
        // The boat crew's tasks are cleared through what returnspawnenemy returns.
        Assert.Equal(4, enemies.Count(p => p.Task.Current == "none"));
    }

    [Theory]
    [InlineData(4, "1506.178 -1880.102 52.69316|1357.147 -1691.37 67.54311|1469.245 -1660.82 66.98997")]
    [InlineData(5, "1795.606 2066.65 269.6621|1862.723 1918.903 235.91")]
    public void ZoneBattlePutsTenEnemiesAndTheAlliesOnTheMapsPoints(int row, string points)
    {
        // Points are separated by "|" and coordinates by spaces; "1795.606 2066.65 269.6621"
        // becomes one Vector3.
        List<Vector3> listed = points.Split('|').Select(p => p.Split(' ').Select(float.Parse).ToArray()).Select(c => new Vector3(c[0], c[1], c[2])).ToList();
        start();
        // Row 1 builds the Guarma garrisons first. World.Peds keeps creation order, so skipping
        // the first guards peds leaves only the peds the zone battle adds.
        choose(1);
        int guards = World.Peds.Count;
        string output = choose(row);
        Assert.Contains("subtitle: The zone battle has begun", output);
        Vector3 spawn1 = field<Vector3>("spawn1"), spawn2 = field<Vector3>("spawn2");
        Assert.Contains(spawn1, listed);
        Assert.Contains(spawn2, listed);
        List<Ped> enemies = World.Peds.Skip(guards).Where(p => p.RelationshipGroup == MISC.GET_HASH_KEY("badder")).ToList();
        Assert.Equal(10, enemies.Count);
        Assert.All(enemies, p => Assert.Equal(spawn1, p.Position));
        // The garrisons from row 1 are all "badder", so the "gooder" group here holds only the
        // zone battle's three allies.
        List<Ped> allies = group("gooder");
        Assert.Equal(3, allies.Count);
        // Allies fight even after a garrison spawner left setattack cleared.
        Assert.All(allies, p => { Assert.Equal(spawn2, p.Position); Assert.StartsWith("fight", p.Task.Current); });
        // The mod's blip list names the enemy point first and the allies' second. The world's last
        // blip sits on the allies' spawn.
        Assert.Equal(new[] { "Enemies", "Allies" }, field<List<Blip>>("bliplist").Select(b => b.Label));
        Assert.Equal(spawn2, World.Blips.Last().Position);
    }
}
