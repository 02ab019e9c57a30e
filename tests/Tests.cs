/*
 * Runs the example program once, capturing its console lines, and checks them against expected
 * text, then builds small scenes of its own to check the trigger, key and door rules. All tests
 * share the static Scene script list, so scripts made by the example and by earlier tests stay in
 * it and still update in every Frame call.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// One class: the static scene allows no parallel tests.
public class Tests
{
    /// <summary>
    /// Filled once by the static initializer before any test reads it; Console output stays
    /// redirected to the writer afterwards.
    /// </summary>
    private static readonly string[] example = RunExample();

    private static string[] RunExample()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Invokes the example assembly's entry point with an empty argument array, so its
        // top-level statements run here.
        Assembly.Load("example").EntryPoint.Invoke(null, [new string[0]]);
        return output.ToString().Split(Environment.NewLine);
    }

    private static Collider Player()
    {
        var player = Scene.Create<Collider>();
        player.gameObject.tag = "Player";
        return player;
    }

    [Theory]
    [InlineData("Menu (menu, cameras): on on off; after BeginGame off off on, cursor Locked")]
    [InlineData("EnterTrigger: off on, then on off")]
    [InlineData("PickUp (pick-up, equip): off on")]
    [InlineData("PullLever: -170 degrees")]
    [InlineData("SwitchActive: off on")]
    [InlineData("Switches (all active, door zone): one panel False off; both True on, door at 2")]
    [InlineData("UnlockDoor: locked at 0, unlocked at 2")]
    public void JobDoesItsWork(string line) => Assert.Contains(line, example);

    [Fact]
    public void RandomHauntPicksOneNewGhostOnceFound() =>
        Assert.Matches("^RandomHaunt:( -*H-* found ----;){4}$", example[^2]);

    [Fact]
    public void InteractZoneTurnsOnOnlyForThePlayerInsideWithE()
    {
        var zone = Scene.Create<InteractZone>();
        var player = Player();
        // A collider without the Player tag enters, so the E frame must not activate the zone.
        Scene.Trigger(zone, "OnTriggerEnter", Scene.Create<Collider>());
        Scene.Frame(KeyCode.E);
        Scene.Trigger(zone, "OnTriggerEnter", player);
        // Entering and leaving before the E frame leaves playerInside false again.
        Scene.Trigger(zone, "OnTriggerExit", player);
        Scene.Frame(KeyCode.E);
        Assert.False(zone.activated);
        Scene.Trigger(zone, "OnTriggerEnter", player);
        // E with the player inside sets activated, and the exit and keyless frame after it must
        // not clear it.
        Scene.Frame(KeyCode.E);
        Scene.Trigger(zone, "OnTriggerExit", player);
        Scene.Frame();
        Assert.True(zone.activated);
    }

    [Fact]
    public void EnterTriggerFlipsNothingForOthers()
    {
        var thing = new GameObject();
        Scene.Trigger(Scene.Create<EnterTrigger>(("stuff", new[] { thing })), "OnTriggerEnter", Scene.Create<Collider>());
        Assert.True(thing.activeInHierarchy);
    }

    [Fact]
    public void DoorsUnlockOnlyTheirOwnWay()
    {
        InteractZone checkPoint = Scene.Create<InteractZone>(), door = Scene.Create<InteractZone>();
        door.gameObject.SetActive(false);
        // This Switches is inactive, so Frame skips it and it never updates, although the first
        // door waits on switches.
        var notAll = Scene.Create<Switches>();
        notAll.gameObject.SetActive(false);
        Scene.Create<UnlockDoor>(("checkPoint", checkPoint), ("door", door), ("switchDoor", true), ("theSW", notAll));
        // The second door shares the door zone but waits on a checkpoint the player never enters,
        // with switchDoor left at its default false and a Switches holding no panels.
        Scene.Create<UnlockDoor>(("checkPoint", Scene.Create<InteractZone>()), ("door", door),
            ("theSW", Scene.Create<Switches>(("pannels", new ControlPannel[0]))));
        Scene.Trigger(checkPoint, "OnTriggerEnter", Player());
        Scene.Frame(KeyCode.E);
        Scene.Frame();
        Assert.False(door.gameObject.activeInHierarchy);
    }
}
