/*
 * Walks the shared-device game from the menu: choosing colours, starting, rolling, buying, paying
 * rent, selling, pausing and quitting. Each chosen colour fixes a seat index (red is 1, yellow 3).
 * playersChance links each seat to the next one in turn, with -1 for seats not playing.
 * Play.NextRoll seeds each roll, so every landing tile and amount is known in advance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MultiplayerTests
{
    [Fact]
    public void StartShowsOnlyWithAsManyColoursAsPlayersAndRingsTheChosenSeats()
    {
        Host host = new Host().Click("mul", "three", "ok", "blue", "red");
        Assert.True(host.multiColorsPanel.activeSelf);
        Assert.Equal("start isn't showing", host.Input("start"));
        host.Click("green", "start");
        playerCtrl pc = host.pc;
        Assert.True(host.multiBoard.activeSelf);
        Assert.False(host.menu.activeSelf);
        // Blue, red and green form the ring 0 → 1 → 2 → 0; the fourth seat is out and its name is
        // hidden.
        Assert.Equal(new[] { 1, 2, 0, -1 }, pc.playersChance);
        Assert.False(pc.textPlayers[3].activeSelf);
        // Three seats start with Rs 90000 each.
        Assert.All(Enumerable.Range(0, 3), i => Assert.Equal("Rs 90000", pc.textScript[i].texts.text));
        Assert.True(pc.chanceColorPanel[pc.playerIndex].activeSelf);
        Assert.True(host.cfm.tog1);
        Assert.False(host.cfm.bt.activeSelf);
    }

    [Fact]
    public void EachPersonRollsAndTheTurnPassesAlongTheRing()
    {
        Host host = Play.MultiplayerGame("three", "blue", "green", "yellow");
        playerCtrl pc = host.pc;
        int first = pc.playerIndex;
        Play.NextRoll(7);
        host.Click("roll");
        Assert.Equal(7, pc.index[first]);
        Assert.Equal(pc.tic[7].transform.position, pc.players[first].transform.position);
        host.Click("buy");
        // Fir Street on tile 7 costs 3500.
        Assert.Equal(90000 - 3500, pc.balance[first]);
        Assert.Equal("Fir Street", pc.st[first].sellPropertyName[0].text);
        int next = pc.playersChance[first];
        Assert.Equal(next, pc.playerIndex);
        // Red, seat 1, isn't playing, so the turn skips it.
        Assert.NotEqual(1, next);
        Assert.Equal(0, pc.index[next]);
        Play.NextRoll(7);
        host.Click("roll");
        // Rent is 700, a fifth of the price, and it is paid only on ok.
        Assert.Equal("Pay Rs 700 to " + pc.t[first].text, pc.tbs.contentText.text);
        host.Click("ok");
        Assert.Equal(90000 - 3500 + 700, pc.balance[first]);
        Assert.Equal(90000 - 700, pc.balance[next]);
        Assert.Equal(pc.playersChance[next], pc.playerIndex);
    }

    [Fact]
    public void SellPanelHaltsAMoveAndSellingRefunds()
    {
        Host host = Play.MultiplayerGame("two", "blue", "red");
        playerCtrl pc = host.pc;
        int seat = pc.playerIndex;
        Play.NextRoll(5);
        host.Click("roll", "buy");
        string sell = "sell" + (seat + 1);
        host.Click(sell);
        // After the purchase the turn has passed, so this is the other seat's piece, which stays
        // put while the first seat's sell panel is open.
        Vector3 waiting = pc.players[pc.playerIndex].transform.position;
        Play.NextRoll(3);
        host.Click("roll");
        Assert.Equal(waiting, pc.players[pc.playerIndex].transform.position);
        host.Click("close" + (seat + 1));
        // Closing the panel lets the waiting roll finish: 0 + 3 = 3.
        Assert.Equal(3, pc.index[pc.playerIndex]);
        // cancel declines the offer on tile 3; the refund is half the 3000 paid for tile 5.
        host.Click("cancel", sell, sell + ".1");
        Assert.Equal(140000 - 3000 + 1500, pc.balance[seat]);
        Assert.Equal("EMPTY", pc.st[seat].sellPropertyName[0].text);
    }

    [Fact]
    public void PauseHaltsAMoveAndQuitSellsEverythingBack()
    {
        Host host = Play.MultiplayerGame("two", "blue", "red");
        playerCtrl pc = host.pc;
        int seat = pc.playerIndex;
        Play.NextRoll(4);
        host.Click("roll", "buy");
        Play.NextRoll(9);
        host.Input("roll");
        Play.Steps(110);
        host.Input("pause");
        Vector3 halted = pc.players[pc.playerIndex].transform.position;
        Play.Steps(200);
        Assert.Equal(halted, pc.players[pc.playerIndex].transform.position);
        host.Click("resume");
        // The other seat started on tile 0, so it ends on 9 rather than 13.
        Assert.Equal(9, pc.index[pc.playerIndex]);
        int refunded = pc.balance[seat] + 1500;
        host.Click("pause", "quit");
        Assert.Equal(refunded, pc.balance[seat]);
        Assert.DoesNotContain(true, pc.buyHome);
        Assert.False(host.multiBoard.activeSelf);
        Assert.True(host.menu.activeSelf);
        host.Click("mul", "four", "ok", "blue", "red", "green", "yellow", "start");
        // Four seats form the ring 0 → 1 → 2 → 3 → 0 and start with 70000 each, and the quitting
        // seat's sell list is empty again.
        Assert.Equal(new[] { 1, 2, 3, 0 }, pc.playersChance);
        Assert.All(pc.balance, b => Assert.Equal(70000, b));
        Assert.Equal("EMPTY", pc.st[seat].sellPropertyName[0].text);
    }
}
