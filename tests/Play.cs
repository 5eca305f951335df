using UnityEngine;
using Xunit;

// The stand-in engine's loop and generator are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scene as a player would: a click by name, then frames until idle.
/// </summary>
static class Play
{
    public static Host Click(this Host host, params string[] names)
    {
        foreach (string name in names)
        {
            Assert.Null(host.Input(name));
            host.Run();
        }
        return host;
    }

    public static void Steps(int n)
    {
        for (int i = 0; i < n; i++)
            Engine.Step();
    }

    /// <summary>
    /// Seeds the stand-in's generator so that the next roll throws dice adding up to sum.
    /// </summary>
    public static void NextRoll(int sum)
    {
        for (int seed = 0; ; seed++)
        {
            var r = new System.Random(seed);
            if (r.Next(1, 7) + r.Next(1, 7) == sum)
            {
                Random.InitState(seed);
                return;
            }
        }
    }

    /// <summary>
    /// A game against the computer from the menu; it returns when the human's turn has come.
    /// </summary>
    public static Host ComputerGame(string count, string colour, int seed = 2)
    {
        Random.InitState(seed);
        return new Host().Click("com", count, "ok", colour, "start");
    }

    /// <summary>
    /// A game of people sharing the device, with the seats of the given colours.
    /// </summary>
    public static Host MultiplayerGame(string count, params string[] colours)
    {
        Random.InitState(2);
        Host host = new Host().Click("mul", count, "ok");
        return host.Click(colours).Click("start");
    }

    /// <summary>
    /// Puts a seat's piece on a tile, as if it had walked there.
    /// </summary>
    public static void PlaceOn(dynamic pc, int seat, int tile)
    {
        pc.index[seat] = tile;
        pc.players[seat].transform.position = pc.tic[tile].transform.position;
    }

    /// <summary>
    /// The board slot that a seat's piece stands on, or -1 when it stands on none.
    /// </summary>
    public static int Slot(dynamic pc, int seat)
    {
        GameObject[] slots = pc.positionOfGameObject;
        Vector3 at = pc.players[seat].transform.position;
        return System.Array.FindIndex(slots, g => g.transform.position == at);
    }
}
