/*
 * Plays whole turns of a game against the computer through named clicks and typed input, then
 * checks what the scene shows. Host.Input sends one action and returns null or a message.
 * Play.Click also runs frames until idle, so tests that must act mid-move use Input and Play.Steps
 * instead. Play.NextRoll seeds the shared generator just before a roll to fix the dice sum, and
 * Play.PlaceOn sets a piece on a tile without walking it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ComputerGameTests
{
    [Fact]
    public void StartSetsNamesMoneyRingAndStartingSeat()
    {
        Random.InitState(3);
        // Backing out after picking three seats leaves the count at 2, which is what the next
        // assertion reads.
        Host host = new Host().Click("com", "three", "back");
        Assert.Equal(2, host.pfp.totalP);
        host.Click("com");
        Assert.True(host.pfp.Twop.activeSelf);
        // Each seat's name is typed by its number; seat 1's name is read back from t[0] below.
        host.Input("type 1 Ann");
        host.Input("type 2 Bob");
        host.Click("three", "ok", "red");
        host.Input("start");
        Play.Steps(6);
        playerCtrl1 pc = host.pc1;
        Assert.True(host.board.activeSelf);
        Assert.False(host.menu.activeSelf);
        Assert.True(host.ads.activeSelf);
        Assert.Equal(1, pc.pl);
        Assert.Equal("Ann", pc.t[0].text);
        // Exactly one of the four seats is left out of the ring with entry -1. It is never seat 1,
        // the red seat the human chose, and no remaining entry points at it.
        int cut = Enumerable.Range(0, 4).Single(i => pc.playersChance[i] == -1);
        Assert.NotEqual(1, cut);
        Assert.False(pc.textPlayers[cut].activeSelf);
        Assert.DoesNotContain(cut, pc.playersChance);
        // Each seat still playing in a three-seat game starts with Rs 90000.
        Assert.All(Enumerable.Range(0, 4).Where(i => i != cut), i => Assert.Equal("Rs 90000", pc.textScript[i].texts.text));
        Assert.Equal(pc.playerIndex, Enumerable.Range(0, 4).Single(i => pc.chanceColorPanel[i].activeSelf));
        Assert.False(pc.sellButtonOfComputer[1].gameObject.activeSelf);
    }

    [Fact]
    public void RollWalksTheSumAroundAndBuyingPassesTheTurnUntilItComesBack()
    {
        Host host = Play.ComputerGame("two", "blue");
        playerCtrl1 pc = host.pc1;
        int computer = pc.playersChance[0];
        int computerTile = pc.index[computer];
        // Tile 29 plus 7 gives 36, which wraps to tile 4, so the board has 32 tiles; the balance
        // check below shows nothing added for passing start.
        Play.PlaceOn(pc, 0, 29);
        Play.NextRoll(7);
        host.Input("roll");
        Play.Steps(10);
        // A second roll sent while the piece is walking does not start another move: the index
        // still ends at 4.
        host.Input("roll");
        host.Run();
        Assert.Equal(4, pc.index[0]);
        Assert.Equal(pc.tic[4].transform.position, pc.players[0].transform.position);
        Assert.True(pc.buyButton.gameObject.activeSelf);
        host.Click("buy");
        // Buying tile 4 costs 3000, and the tile is listed at half that, Rs 1500, as its sell
        // value.
        Assert.Equal(140000 - 3000, pc.balance[0]);
        Assert.Equal("Cedar Lane", pc.st[0].sellPropertyName[0].text);
        Assert.Equal("Rs 1500", pc.st[0].sellPropertyMoney[0].text);
        // The computer's piece has moved, so the purchase handed the turn to the computer; the
        // last two checks show the turn came back to seat 0.
        Assert.NotEqual(computerTile, pc.index[computer]);
        Assert.True(pc.chanceColorPanel[0].activeSelf);
        Assert.True(pc.rollButton.gameObject.activeSelf);
    }

    [Fact]
    public void SellPanelHaltsAMoveAndSellingRefunds()
    {
        Host host = Play.ComputerGame("two", "blue");
        playerCtrl1 pc = host.pc1;
        Play.NextRoll(5);
        host.Click("roll", "buy");
        // While the sell panel is open, the next roll leaves the piece on tile 5; closing the
        // panel lets it walk on to 8.
        host.Click("sell1");
        Play.NextRoll(3);
        host.Click("roll");
        Assert.Equal(pc.tic[5].transform.position, pc.players[0].transform.position);
        host.Click("close1");
        Assert.Equal(8, pc.index[0]);
        host.Click("ok", "sell1", "sell1.1");
        // 3000 for tile 5, then the 500 fine at tile 8, then 1500 back from selling slot 1.
        Assert.Equal(140000 - 3000 - 500 + 1500, pc.balance[0]);
        Assert.Equal("EMPTY", pc.st[0].sellPropertyName[0].text);
        Assert.False(pc.buyHome[5]);
    }

    [Fact]
    public void PauseHaltsAMoveAndQuitSellsEverythingBack()
    {
        Host host = Play.ComputerGame("two", "blue");
        playerCtrl1 pc = host.pc1;
        Play.NextRoll(4);
        host.Click("roll", "buy");
        Play.NextRoll(9);
        host.Input("roll");
        Play.Steps(110);
        // Pausing mid-walk: 200 more frames leave the piece where it stood, and resuming still
        // brings it to 4 + 9 = 13.
        host.Input("pause");
        Vector3 halted = pc.players[0].transform.position;
        Play.Steps(200);
        Assert.Equal(halted, pc.players[0].transform.position);
        host.Click("resume");
        Assert.Equal(13, pc.index[0]);
        // Quitting sells every holding back; here that is the one tile bought, worth 1500.
        int refunded = pc.balance[0] + 1500;
        host.Click("pause", "quit");
        Assert.Equal(refunded, pc.balance[0]);
        Assert.Equal("EMPTY", pc.st[0].sellPropertyName[0].text);
        Assert.DoesNotContain(true, pc.buyHome);
        Assert.False(host.board.activeSelf);
        Assert.True(host.menu.activeSelf);
        host.Click("com", "four", "ok", "start");
        // A fresh four-seat game puts every seat back on the board, with none left at -1.
        Assert.All(pc.index, i => Assert.NotEqual(-1, i));
        Assert.True(pc.textPlayers.All(t => t.activeSelf));
    }
}
