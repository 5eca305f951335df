/*
 * Repeats the rule checks for people sharing one device, where every seat is driven by clicks and
 * the seat acting is whatever playerIndex says. Rolls places that seat and seeds its dice, so
 * tests follow the turn instead of fixing it to seat 0. Click names carry the one-based seat
 * number, as in sell{seat + 1}. Balances start at 140000 with two seats.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules of the shared-device game that differ from the game against the computer.
/// </summary>
public class MultiplayerRuleTests
{
    static void Rolls(Host host, int from, int sum)
    {
        Play.PlaceOn(host.pc, host.pc.playerIndex, from);
        Play.NextRoll(sum);
        host.Click("roll");
    }

    [Fact]
    public void StartButtonFollowsTheCountOfChosenSeats()
    {
        // Four colours for three seats leave start hidden. Clicking red again drops it, start then
        // shows, and red's marker hides.
        Host host = new Host().Click("mul", "three", "ok", "blue", "red", "green", "yellow");
        Assert.False(host.cfm.bt.activeSelf);
        host.Click("red");
        Assert.True(host.cfm.bt.activeSelf);
        Assert.True(host.cfm.tog2);
        Assert.False(host.cfm.redColor.activeSelf);
    }

    [Fact]
    public void TwoChosenSeatsPointAtEachOther()
    {
        Host host = Play.MultiplayerGame("two", "red", "yellow");
        // Only the chosen seats, 1 and 3, enter the ring, each pointing at the other; the seats
        // not chosen stay -1.
        Assert.Equal(new[] { -1, 3, -1, 1 }, host.pc.playersChance);
        Assert.Equal(140000, host.pc.balance[1]);
    }

    [Fact]
    public void JailCardWalksToJailWhereTheFineIsCharged()
    {
        Host host = Play.MultiplayerGame("two", "blue", "red");
        playerCtrl pc = host.pc;
        int seat = pc.playerIndex;
        Rolls(host, 4, 10);
        Assert.Equal("Go to jail.", pc.tbs.contentText.text);
        host.Click("ok");
        Assert.Equal(8, pc.index[seat]);
        Assert.Equal(140000 - 500, pc.balance[seat]);
        // Unlike the game against the computer, the turn stays with the jailed seat until the jail
        // dialog's ok, then passes on.
        Assert.Equal(seat, pc.playerIndex);
        host.Click("ok");
        Assert.Equal(pc.playersChance[seat], pc.playerIndex);
    }

    [Fact]
    public void DebtForcesASaleWithTheCloseButtonHidden()
    {
        Host host = Play.MultiplayerGame("two", "blue", "red");
        playerCtrl pc = host.pc;
        int seat = pc.playerIndex;
        Rolls(host, 0, 5);
        host.Click("buy");
        // The other seat lands on the tile-2 offer and cancels, handing the turn back.
        Rolls(host, 0, 2);
        host.Click("cancel");
        pc.balance[seat] = 100;
        Rolls(host, 0, 8);
        host.Click("ok");
        Assert.True(pc.pm[seat].pan.activeSelf);
        Assert.False(pc.pm[seat].cButton.activeSelf);
        Assert.Equal(seat, pc.playerIndex);
        host.Click($"sell{seat + 1}.1");
        // -400 after the fine, plus 1500 from selling tile 5.
        Assert.Equal(-400 + 1500, pc.balance[seat]);
        Assert.False(pc.pm[seat].pan.activeSelf);
        Assert.Equal(pc.playersChance[seat], pc.playerIndex);
    }

    [Fact]
    public void DebtWithNothingToSellPutsTheSeatOutAndTheLastSeatWins()
    {
        Host host = Play.MultiplayerGame("two", "blue", "red");
        playerCtrl pc = host.pc;
        int seat = pc.playerIndex, other = pc.playersChance[seat];
        pc.balance[seat] = 100;
        Rolls(host, 0, 8);
        host.Click("ok");
        Assert.Equal("2 Pos", pc.textScript[seat].texts.text);
        Assert.Equal(-1, pc.playersChance[seat]);
        Assert.Equal(other, pc.playersChance[other]);
        Assert.Equal("1 Pos", pc.textScript[other].texts.text);
        Assert.True(pc.trophy.activeSelf);
        Assert.False(pc.rollButton.gameObject.activeSelf);
    }

    [Fact]
    public void SellingTheLastSlotStillInDebtCutsTheSeatFromTheRing()
    {
        Host host = Play.MultiplayerGame("three", "blue", "red", "green");
        playerCtrl pc = host.pc;
        int seat = pc.playerIndex;
        // before points at seat and after follows it; once seat goes out, before must point at
        // after.
        int before = System.Array.IndexOf(pc.playersChance, seat), after = pc.playersChance[seat];
        Rolls(host, 0, 5);
        host.Click("buy");
        // Rival seats roll onto the tile-2 offer and cancel until the turn returns to seat.
        while (pc.playerIndex != seat)
        {
            Rolls(host, 0, 2);
            host.Click("cancel");
        }
        pc.balance[seat] = -2000;
        Rolls(host, 0, 8);
        // -2000, less the 500 fine, plus 1500 from the sale is -1000, so selling the only slot
        // still puts the seat out.
        host.Click("ok", $"sell{seat + 1}.1");
        Assert.Equal("3 Pos", pc.textScript[seat].texts.text);
        Assert.Equal(-1, pc.playersChance[seat]);
        Assert.Equal(after, pc.playersChance[before]);
        Assert.Equal(after, pc.playerIndex);
        Rolls(host, 0, 3);
        // The next seat buys tile 3, which ends its turn, then sells from its own panel; a sale
        // that isn't forced leaves the panel open.
        host.Click("buy", $"sell{after + 1}", $"sell{after + 1}.1");
        Assert.True(pc.pm[after].pan.activeSelf);
        Assert.Equal(pc.playersChance[after], pc.playerIndex);
    }

    [Fact]
    public void ThreePiecesOnATileTakeItsSlotsAfterASharedTileElsewhere()
    {
        Host host = Play.MultiplayerGame("three", "blue", "red", "green");
        playerCtrl pc = host.pc;
        int seat = pc.playerIndex, next = pc.playersChance[seat], last = pc.playersChance[next];
        Play.PlaceOn(pc, next, 18);
        Rolls(host, 9, 9);
        Play.PlaceOn(pc, next, 0);
        Play.PlaceOn(pc, last, 0);
        // The ok click runs frames until idle, so no manual loop is needed here.
        host.Click("ok");
        Assert.Equal(3, Play.Slot(pc, seat));
        Assert.Equal(new[] { 1, 2 }, new[] { next, last }.Select(i => Play.Slot(pc, i)).OrderBy(k => k));
    }
}
