// The engine's part: one small scene with every script of src/, played frame by frame.
using System;
using System.Linq;
using UnityEngine;

// The only collider tagged Player; every Enter sends it as the other collider, which the scripts'
// tag checks accept.
var player = Scene.Create<Collider>();
player.gameObject.tag = "Player";
GameObject Obj(bool active = true)
{
    var obj = new GameObject();
    obj.SetActive(active);
    return obj;
}
// Reports each object's activeInHierarchy in order as on or off, separated by spaces, the form the
// tests compare.
string On(params GameObject[] objs) => string.Join(" ", objs.Select(obj => obj.activeInHierarchy ? "on" : "off"));
InteractZone Zone() => Scene.Create<InteractZone>();
void Enter(Component target) => Scene.Trigger(target, "OnTriggerEnter", player);
// Frame runs scripts in creation order, so the E frame lets the zone set activated, and the
// keyless second frame lets scripts updated earlier in the list read it.
void Press(InteractZone zone)
{
    Enter(zone);
    Scene.Frame(KeyCode.E);
    Scene.Frame();
}
// The door zone starts inactive, so Scene.Trigger ignores entering it until something sets it
// active; switchDoor is true only when a Switches is given.
UnlockDoor Door(Switches theSW)
{
    var door = Zone();
    door.gameObject.SetActive(false);
    return Scene.Create<UnlockDoor>(("checkPoint", Zone()), ("door", door), ("doorSlideDistance", 2f),
        ("switchDoor", theSW != null), ("theSW", theSW));
}

// c starts off, so the first printed state is on on off.
GameObject a = Obj(), b = Obj(), c = Obj(false);
var start = Scene.Create<Menu>(("menu", a), ("camSwitch", new[] { b, c }));
Scene.Frame();
var before = On(a, b, c);
start.BeginGame();
Scene.Frame();
Scene.Frame();
Console.WriteLine($"Menu (menu, cameras): {before}; after BeginGame {On(a, b, c)}, cursor {Cursor.lockState}");

var enter = Scene.Create<EnterTrigger>(("stuff", new[] { a = Obj(), b = Obj(false) }));
Enter(enter);
before = On(a, b);
Enter(enter);
Console.WriteLine($"EnterTrigger: {before}, then {On(a, b)}");

var zone = Zone();
var pickUp = Scene.Create<PickUp>(("theIZ", zone), ("equip", a = Obj(false)));
Press(zone);
Console.WriteLine($"PickUp (pick-up, equip): {On(pickUp.gameObject, a)}");

Scene.Create<PullLever>(("theIZ", zone = Zone()), ("theLever", a = Obj()));
Press(zone);
var turn = a.transform.rotation;
// For a rotation about y alone the quaternion is (0, sin(θ/2), 0, cos(θ/2)), so twice atan2 of Y
// and W gives θ, printed here in whole degrees.
Console.WriteLine($"PullLever: {2 * Math.Atan2(turn.Y, turn.W) * 180 / Math.PI:0} degrees");

Scene.Create<SwitchActive>(("switchObjs", new[] { a = Obj(), b = Obj(false) }), ("theIZ", zone = Zone()));
Press(zone);
Console.WriteLine($"SwitchActive: {On(a, b)}");

var zones = new[] { Zone(), Zone() };
var switches = Scene.Create<Switches>(("pannels", zones.Select(z => Scene.Create<ControlPannel>(("theIZ", z))).ToArray()));
var door = Door(switches);
Press(zones[0]);
before = $"{switches.allActive} {On(door.door.gameObject)}";
Press(zones[1]);
Press(door.door);
Console.WriteLine($"Switches (all active, door zone): one panel {before}; both {switches.allActive} {On(door.door.gameObject)}, door at {door.transform.position.Y}");

Press((door = Door(null)).door);
before = $"{door.transform.position.Y}";
Press(door.checkPoint);
Press(door.door);
Console.WriteLine($"UnlockDoor: locked at {before}, unlocked at {door.transform.position.Y}");

var furniture = Enumerable.Range(0, 4).Select(_ => Scene.Create<Haunted>()).ToArray();
Scene.Create<RandomHaunt>(("furniture", furniture));
string Ghosts() => string.Concat(furniture.Select(piece => piece.isHaunted ? "H" : "-"));
Console.Write("RandomHaunt:");
// Each round runs two frames, shows which pieces are haunted, then enters every piece with the
// player and shows them again.
for (int round = 0; round < 4; round++)
{
    Scene.Frame();
    Scene.Frame();
    Console.Write($" {Ghosts()}");
    foreach (var piece in furniture) Enter(piece);
    Console.Write($" found {Ghosts()};");
}
Console.WriteLine();
