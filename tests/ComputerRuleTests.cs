/*
 * Pins single rules of the game against the computer by placing pieces and seeding each roll, so
 * every landing tile and money change is known in advance. xUnit builds a new instance for each
 * test, so each test gets its own Host from the field initializer. HumanRolls drives seat 0 onto a
 * chosen tile. ComputerRolls leaves the human waiting at the tile-2 offer, sets the computer's
 * piece and dice, then cancels to hand over the turn. ComputerOwns calls buyProperty directly to
 * give the computer a tile. Balances start at 140000 in this two-seat game.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that a game against the computer rests on, in a two-seat game where the human is
/// seat 1 (index 0) and has the turn.
/// </summary>
public class ComputerRuleTests
{
    readonly Host host = Play.ComputerGame("two", "blue");
    playerCtrl1 pc => host.pc1;
    /// <summary>
    /// The seat that follows the human in the ring, the only other seat in this game.
    /// </summary>
    int computer => pc.playersChance[0];

    void HumanRolls(int from, int sum)
    {
        Play.PlaceOn(pc, 0, from);
        Play.NextRoll(sum);
        host.Click("roll");
    }

    /// <summary>
    /// The human lands on the railway offer and cancels; the computer then throws sum from tile.
    /// </summary>
    void ComputerRolls(int from, int sum)
    {
        HumanRolls(0, 2);
        // The piece and dice are set while the offer waits because clicking cancel passes the
        // turn, and the computer's roll runs within that click's frames.
        Play.PlaceOn(pc, computer, from);
        Play.NextRoll(sum);
        host.Click("cancel");
    }

    void ComputerOwns(int tile)
    {
        // buyProperty is aimed at the computer by setting playerIndex and its tile first; no roll
        // or dialog is involved.
        pc.playerIndex = computer;
        pc.index[computer] = tile;
        pc.buyProperty();
    }

    [Fact]
    public void UpgradesAddHalfTheirPriceToTheRefundAndSetRentByLevel()
    {
        HumanRolls(0, 5);
        host.Input("buy");
        // Tile 5 costs 3000 and then charges 600 rent, a fifth of its price.
        Assert.Equal(600, pc.totalRent[5]);
        host.Run();
        HumanRolls(0, 5);
        host.Input("upgrade");
        // The first upgrade costs 4500, one and a half times the price. The sell value grows by
        // half that cost, 1500 + 2250 = 3750, and rent rises to 2250.
        Assert.Equal(140000 - 3000 - 4500, pc.balance[0]);
        Assert.Equal("Rs 3750", pc.st[0].sellPropertyMoney[0].text);
        Assert.Equal(2250, pc.totalRent[5]);
        host.Run();
        HumanRolls(0, 5);
        Play.PlaceOn(pc, computer, 0);
        // The second upgrade costs 6000, so owner is the human's balance after paying for it; the
        // computer, seeded to roll 5 from tile 0, then lands on tile 5 and pays 6000 rent back.
        int owner = pc.balance[0] - 6000, payer = pc.balance[computer];
        Play.NextRoll(5);
        host.Click("upgrade");
        // Sell value after two upgrades: 3750 + 6000 / 2 = 6750.
        Assert.Equal(6750, pc.sellingValueOfProperty[0, 5]);
        Assert.Equal(owner + 6000, pc.balance[0]);
        Assert.Equal(payer - 6000, pc.balance[computer]);
    }

    /// <summary>
    /// Each row gives the start tile, the dice sum, the card text, the money change on ok and the
    /// tile the piece ends on; 9 + 9 lands on 18, and that card then moves the piece to 0.
    /// </summary>
    [Theory]
    [InlineData(0, 6, "You have won jackpot of Rs 2000.", 2000, 6)]
    [InlineData(9, 9, "Go to Start and collect Rs 1100.", 1100, 0)]
    [InlineData(2, 12, "Pay Rs 10000 for properties repair.", -10000, 14)]
    public void CardsPayByTheDiceSumOnlyWhenOk(int from, int sum, string card, int amount, int tile)
    {
        HumanRolls(from, sum);
        Assert.Equal(card, pc.tbs.contentText.text);
        // The card is shown before any money moves; clicking ok applies it.
        Assert.Equal(140000, pc.balance[0]);
        host.Click("ok");
        Assert.Equal(140000 + amount, pc.balance[0]);
        Assert.Equal(tile, pc.index[0]);
        Assert.True(pc.chanceColorPanel[0].activeSelf);
    }

    [Fact]
    public void JailCardWalksToJailWhereTheFineIsCharged()
    {
        // Tile 4 plus 10 is tile 14, the same tile where a sum of 12 drew the repair card above,
        // so the card follows the sum and not the tile.
        HumanRolls(4, 10);
        Assert.Equal("Go to jail.", pc.tbs.contentText.text);
        host.Click("ok");
        Assert.Equal(8, pc.index[0]);
        Assert.Equal(pc.tic[8].transform.position, pc.players[0].transform.position);
        Assert.Equal("Jail", pc.tbs.headingText.text);
        // The 500 fine is charged when the piece reaches jail, and the second ok charges nothing
        // more.
        Assert.Equal(140000 - 500, pc.balance[0]);
        host.Click("ok");
        Assert.Equal(140000 - 500, pc.balance[0]);
    }

    [Fact]
    public void DebtForcesASaleThatEndsTheTurnOnceCleared()
    {
        HumanRolls(0, 5);
        host.Click("buy");
        // Set after buying, so the 500 fine at tile 8 leaves -400 with one tile to sell.
        pc.balance[0] = 100;
        HumanRolls(0, 8);
        host.Click("ok");
        Assert.True(pc.pm[0].pan.activeSelf);
        Assert.False(pc.pm[0].cButton.activeSelf);
        // The forced sale hides the close button, so Input reports that instead of acting, and the
        // turn stays with seat 0.
        Assert.Equal("close1 isn't showing", host.Input("close1"));
        Assert.True(pc.chanceColorPanel[0].activeSelf);
        host.Input("sell1.1");
        // -400 plus the 1500 sell value of tile 5 clears the debt. That closes the panel and
        // passes the turn within the sale itself, with no frames run.
        Assert.Equal(-400 + 1500, pc.balance[0]);
        Assert.False(pc.pm[0].pan.activeSelf);
        Assert.True(pc.pm[0].cButton.activeSelf);
        Assert.True(pc.chanceColorPanel[computer].activeSelf);
    }

    [Fact]
    public void DebtWithNothingToSellPutsTheSeatOutAndTheLastSeatWins()
    {
        int rival = computer;
        // 100 less the 500 fine is -400 with nothing to sell, so seat 0 goes out second of two;
        // the rival's entry pointing at itself marks it as the last seat left.
        pc.balance[0] = 100;
        HumanRolls(0, 8);
        host.Click("ok");
        Assert.Equal("2 Pos", pc.textScript[0].texts.text);
        Assert.Equal(-1, pc.playersChance[0]);
        Assert.Equal(-1, pc.index[0]);
        Assert.Equal(rival, pc.playersChance[rival]);
        Assert.Equal("1 Pos", pc.textScript[rival].texts.text);
        Assert.True(pc.trophy.activeSelf);
        Assert.False(pc.rollButton.gameObject.activeSelf);
    }

    [Fact]
    public void SellingTheLastSlotStillInDebtCutsTheSeatFromTheRing()
    {
        Random.InitState(2);
        Host three = new Host().Click("com", "three", "ok", "start");
        playerCtrl1 pc3 = three.pc1;
        // before is the seat whose next is seat 0, and after is the seat that follows seat 0; once
        // seat 0 leaves, before must point straight at after.
        int before = System.Array.IndexOf(pc3.playersChance, 0), after = pc3.playersChance[0];
        Play.PlaceOn(pc3, 0, 0);
        Play.NextRoll(5);
        three.Click("roll", "buy");
        // -2000, less the 500 fine, plus the 1500 sale leaves -1000, still in debt after the only
        // slot is sold.
        pc3.balance[0] = -2000;
        Play.PlaceOn(pc3, 0, 0);
        Play.NextRoll(8);
        three.Click("roll", "ok");
        three.Input("sell1.1");
        // First out of three takes third place, and the ring shrinks to two seats.
        Assert.Equal("3 Pos", pc3.textScript[0].texts.text);
        Assert.Equal(-1, pc3.playersChance[0]);
        Assert.Equal(after, pc3.playersChance[before]);
        Assert.Equal(after, pc3.playerIndex);
        Assert.Equal(2, pc3.totalPlayer);
        // In a new game started from the menu, seat 0's sell panel opens with close showing again,
        // so the forced-sale state does not carry over.
        three.Click("pause", "quit", "com", "ok", "start", "sell1");
        Assert.True(pc3.pm[0].cButton.activeSelf);
    }

    [Fact]
    public void AfterAComputerSellsOutASaleByTheHumanKeepsTheTurn()
    {
        Random.InitState(2);
        Host three = new Host().Click("com", "three", "ok", "start");
        playerCtrl1 pc3 = three.pc1;
        Play.PlaceOn(pc3, 0, 0);
        Play.NextRoll(5);
        three.Click("roll", "buy");
        // Gives seat 1 tile 9 outright, then sinks it deep in debt so that its own turn ends in a
        // forced sale it cannot recover from.
        pc3.playerIndex = 1;
        pc3.index[1] = 9;
        pc3.buyProperty();
        three.Run();
        pc3.balance[1] = -20000;
        Play.PlaceOn(pc3, 0, 0);
        Play.NextRoll(8);
        three.Click("roll");
        // Seat 1 is placed and seeded while the jail dialog waits, so its roll within the ok click
        // uses these dice and ends in jail.
        Play.PlaceOn(pc3, 1, 0);
        Play.NextRoll(8);
        three.Click("ok");
        Assert.Equal(-1, pc3.playersChance[1]);
        three.Click("sell1", "sell1.1");
        // This sale is not forced: the panel stays open and seat 0 keeps the turn.
        Assert.True(pc3.pm[0].pan.activeSelf);
        Assert.True(pc3.chanceColorPanel[0].activeSelf);
    }

    [Fact]
    public void ThreePiecesOnATileTakeItsSlotsAfterASharedTileElsewhere()
    {
        Host three = Play.ComputerGame("three", "blue");
        playerCtrl1 pc3 = three.pc1;
        // next follows the human in the ring, and last follows next.
        int next = pc3.playersChance[0], last = pc3.playersChance[next];
        Play.PlaceOn(pc3, next, 18);
        // 9 + 9 lands the human on 18 beside next; while the card there waits, next and last are
        // moved to 0, where ok then sends the human.
        Play.PlaceOn(pc3, 0, 9);
        Play.NextRoll(9);
        three.Click("roll");
        Play.PlaceOn(pc3, next, 0);
        Play.PlaceOn(pc3, last, 0);
        three.Input("ok");
        // Frames run until the turn leaves seat 0 or Engine.Step returns false.
        while (pc3.playerIndex == 0 && Engine.Step())
        {
        }
        // The two pieces already on tile 0 take slots 1 and 2 in either order, and the newcomer
        // takes slot 3.
        Assert.Equal(3, Play.Slot(pc3, 0));
        Assert.Equal(new[] { 1, 2 }, new[] { next, last }.Select(i => Play.Slot(pc3, i)).OrderBy(k => k));
    }

    [Theory]
    [InlineData("buy", 7)]
    [InlineData("decline", 7)]
    [InlineData("upgrade", 7)]
    [InlineData("card", 6)]
    public void ComputerSeatsDecideByThemselves(string case_, int sum)
    {
        // With 5000 the computer leaves the 3500 tile unbought.
        if (case_ == "decline")
            pc.balance[computer] = 5000;
        if (case_ == "upgrade")
            ComputerOwns(7);
        int money = pc.balance[computer];
        ComputerRolls(0, sum);
        Assert.Equal(sum, pc.index[computer]);
        Assert.Equal(case_ == "buy" || case_ == "upgrade", pc.buyHome[7]);
        Assert.Equal(case_ == "upgrade", pc.upgradeBuilding[7]);
        // Expected change: 3500 to buy tile 7, 5250 (1.5 × 3500) to upgrade it, the 2000 jackpot
        // card on a 6, and nothing on declining.
        int paid = case_ == "buy" ? -3500 : case_ == "upgrade" ? -5250 : case_ == "card" ? 2000 : 0;
        Assert.Equal(money + paid, pc.balance[computer]);
        // No dialog is left open, and the turn is back with the human.
        Assert.False(pc.tbs.textBox.activeSelf);
        Assert.True(pc.chanceColorPanel[0].activeSelf);
    }

    [Fact]
    public void ComputerInDebtSellsByItself()
    {
        ComputerOwns(7);
        pc.balance[computer] = 100;
        // Landing on 8 charges the 500 fine, so 100 - 500 = -400; the computer then sells tile 7
        // for half its 3500 price and ends at 1350.
        ComputerRolls(0, 8);
        Assert.False(pc.buyHome[7]);
        Assert.Equal(-400 + 1750, pc.balance[computer]);
        Assert.False(pc.pm[computer].pan.activeSelf);
        Assert.True(pc.chanceColorPanel[0].activeSelf);
    }
}
