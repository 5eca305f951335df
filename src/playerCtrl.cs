/*
 * Runs a turn-based property board game for up to four seats on a 32-tile loop. Started sets
 * balances, hides unused seats, builds the turn chain and draws who goes first. diceRolling rolls,
 * then WaitAndCallback sets the step count and lets FixedUpdate drive playerMove, which walks the
 * token one tile per hop through giveValue and the jump coroutine before it resolves the landing
 * tile. That landing opens either buy or upgrade buttons or a message box, and buyProperty,
 * upgradeProperty, okButton and the sell methods apply the money and then call cancelButton to
 * pass the turn. Everything is shared through playerIndex (the current seat), index (each seat's
 * tile), balance, the per-tile ownership and upgrade flags, and playersChance, where each seat
 * holds the index of the seat that plays after it and -1 marks a seat out of play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class playerCtrl : MonoBehaviour
{
    public diceCtrlForMultiPlayer dice;
    public diceCtrl1 dice1;
    public changeDiceFace cdf, cdf1;
    public PropertyHomeManager phm;
    /// <summary>
    /// db, dice and dice1 are hidden while a landing choice or message is open, and cancelButton
    /// shows them again.
    /// </summary>
    public DiceBoard db;
    public PropertyBuildingManager pbm;
    public PropertyHotelManager phom;
    public TextBoxScript tbs;
    public ChanceTextScript cts;
    public int change;
    public int count;
    public int luck;
    public int luck1;
    /// <summary>
    /// One sell button per seat. Started hides the buttons of unused seats and againStart shows all
    /// four again.
    /// </summary>
    public Button[] sellButton = new Button[4];
    public backButtonForComputerAndMultiplayer bb;
    public ResumeForMultiplayer rr;
    /// <summary>
    /// stepsLeft is the number of tiles still to walk in the current move: it starts at the dice
    /// sum and giveValue lowers it by one per hop. stepping is 1 while a hop is in flight, so
    /// arrival starts exactly one jump coroutine.
    /// </summary>
    int stepsLeft, stepping;
    /// <summary>
    /// oneTime is 1 from the roll until the landing tile is resolved, so the landing logic in
    /// playerMove runs once per move; card moves set it again to resolve the new tile.
    /// </summary>
    int oneTime;
    int emptyspace;
    /// <summary>
    /// Set to 1 by the jail card in okButton and cleared to 0 at the start of each landing in
    /// playerMove.
    /// </summary>
    int againRun;
    /// <summary>
    /// playerRentPosition is the seat owed rent. It is valid while rent is 1, between the landing
    /// and okButton.
    /// </summary>
    int playerRentPosition;
    int rent;
    /// <summary>
    /// The finishing rank printed next. It starts at the player count and drops by one at each
    /// bankruptcy and at the win, so with three players the first to go bust shows "3 Pos", the
    /// next "2 Pos" and the survivor "1 Pos".
    /// </summary>
    int winningPosition;
    public TextScript[] textScript;
    public SellText[] st;
    /// <summary>
    /// For each seat, the tile number held in each sell-panel slot. 0 marks a free slot, which
    /// works because tile 0 can never be bought. gotoSellProperty fills only the first 24 slots.
    /// </summary>
    public int[,] sellProperty = new int[4, 32];
    /// <summary>
    /// player1Property[seat, tile] holds the tile number when that seat owns the tile and -1
    /// otherwise. Started fills every cell with -1.
    /// </summary>
    public int[,] player1Property = new int[4, 32];
    /// <summary>
    /// The refund a seat gets for selling a tile: half of every price it paid there (home,
    /// building, hotel), added up as it upgrades, and reset to 0 on sale.
    /// </summary>
    public int[,] sellingValueOfProperty = new int[4, 32];
    public PanelManagerForMultiPlayer[] pm;
    float speed;
    /// <summary>
    /// roll allows the next dice roll. cardShown means a card text is open and its amount is still
    /// to be applied in okButton. close means the sell panel was forced open to cover a debt.
    /// </summary>
    bool roll, rot, cardShown, close;
    /// <summary>
    /// totalPlayer counts the seats still in play. Rolling is refused when it is 1, and
    /// cancelButton declares the winner at that point.
    /// </summary>
    public int totalPlayer, playerIndex;
    /// <summary>
    /// gameStart lets FixedUpdate move tokens. WaitAndCallback sets it and cancelButton clears it
    /// when the turn passes.
    /// </summary>
    public bool gameStart, ran, rolled;
    public Button rollButton, buyButton, canButton, upgradeButton;
    /// <summary>
    /// arr holds the two dice values written by dice.diceRoll. Their sum is both the step count and
    /// the key that picks the card text and amount. index holds each seat's tile, with -1 meaning
    /// out of the game.
    /// </summary>
    public int[] arr, index, check, balance;
    public int[] propertyCount, valueOfHome, valueOfBuilding, valueOfHotel;
    /// <summary>
    /// totalRent is the rent currently charged on each tile. Every purchase or upgrade replaces it,
    /// with no adding, by the home, building or hotel rent.
    /// </summary>
    public int[] totalRent, homeRent, buildingRent, hotelRent, countOfProperties;
    public int[] playersChance;
    /// <summary>
    /// Per-tile flags: buyHome means someone owns the tile, and upgradeBuilding and upgradeHotel
    /// mark the levels built there. The sell methods clear all three together.
    /// </summary>
    public bool[] buyHome, upgradeBuilding, upgradeHotel;
    public string[] propertyName;
    public string playersName;
    public GameObject trophy, trophyBurstBackground;
    /// <summary>
    /// positionOfGameObject holds four slots per tile, at 4*tile to 4*tile+3, used to spread tokens
    /// that share a tile. tic holds the tile centres. size and scal give the normal and the mid-hop
    /// token scale.
    /// </summary>
    public GameObject[] players, positionOfGameObject, tic, textPlayers, startPlayerPosition, chanceColorPanel, size, scal;
    public Sprite[] home4color, building4color, hotel4color;
    /// <summary>
    /// panelSprite is the highlight of each tile. enableSpPanel shows it with sorting order 3 and
    /// hides it with -1.
    /// </summary>
    public SpriteRenderer[] building, home, hotel, panelSprite;
    public Text[] t;
    public InputField[] infd;
    public Text[] panelText;

    public PanelForPlayers pfp;
    public PanelManagerForColors pmfc;
    public PanelForColorsForMultiplayer cfm;

    public AudioSource adsBUProperty, RSCASH, WINNING, playerJump;
    public SettingScript ss;
    public adsManager AdsManager;
    /// <summary>
    /// Must run once before the first roll, because it sets the balances, the turn chain, the first
    /// seat and all movement counters from the lobby choices in pfp and cfm.
    /// </summary>
    public void Started()
    {
        print("JAI SHREE KRISHNA JI");
        print("JAI SHREE RADHE KRISHNA JI");

        // Stores each token's current scale so that playerMove can restore it after the hop scale
        // from scal shrinks it.
        size[0].transform.localScale = players[0].transform.localScale;
        size[1].transform.localScale = players[1].transform.localScale;
        size[2].transform.localScale = players[2].transform.localScale;
        size[3].transform.localScale = players[3].transform.localScale;

        t[0].text = infd[0].text;
        t[1].text = infd[1].text;
        t[2].text = infd[2].text;
        t[3].text = infd[3].text;
        AdsManager.gameObject.SetActive(true);
        AdsManager.StartAds();
        AdsManager.RequestBanner();
        AdsManager.RequestInterstitial();

        // The starting balance falls as players are added, for example 140000 each for two and
        // 70000 each for four. Any other count leaves the balances as they were. All four seats
        // are set even if some are unused.
        if (pfp.totalP == 2)
        {
            balance[0] = 140000;
            balance[1] = 140000;
            balance[2] = 140000;
            balance[3] = 140000;
        }
        else if (pfp.totalP == 3)
        {
            balance[0] = 90000;
            balance[1] = 90000;
            balance[2] = 90000;
            balance[3] = 90000;
        }
        else if (pfp.totalP == 4)
        {
            balance[0] = 70000;
            balance[1] = 70000;
            balance[2] = 70000;
            balance[3] = 70000;
        }
        textScript[0].printText(balance[0]);
        textScript[1].printText(balance[1]);
        textScript[2].printText(balance[2]);
        textScript[3].printText(balance[3]);
        panelText[0].text = t[0].text;
        panelText[1].text = t[1].text;
        panelText[2].text = t[2].text;
        panelText[3].text = t[3].text;
        // With four players the chain is 0→1→2→3→0, each entry naming the next seat, and any seat
        // may start.
        if (pfp.fourp == true)
        {
            playerIndex = UnityEngine.Random.Range(0, 4);
            playersChance[0] = 1;
            playersChance[1] = 2;
            playersChance[2] = 3;
            playersChance[3] = 0;
            chanceColorPanel[playerIndex].SetActive(true);
        }
        else if (pfp.threep == true)
        {
            int[] seats = new int[4];
            int seatCount = 0;

            // Every excluded-seat branch below writes a full three-seat chain that skips its own
            // seat. For example, tog2 gives 0→2→3→0 and marks seat 1 with -1.
            playersChance[0] = 1;
            playersChance[1] = 2;
            playersChance[2] = 3;
            playersChance[3] = 0;
            // A true toggle marks a seat as unused. Its player is hidden, index -1 marks it as off
            // the board, and the turn chain is rewritten so that it skips the seat. seats collects
            // the seats that are playing, and the first turn is drawn from them.
            if(cfm.tog1 == false)
            {
                seats[seatCount++] = 0;
            }
            else
            {
                players[0].GetComponent<SpriteRenderer>().sortingOrder = -5;

                // The unused seat's name, balance text, label and sell button are blanked, and
                // sortingOrder -5 puts its token behind the board.
                t[0].text = null;
                textPlayers[0].gameObject.SetActive(false);
                textScript[0].printText(null);
                sellButton[0].gameObject.SetActive(false);
                playersChance[0] = -1;
                index[0] = -1;
                playersChance[1] = 2;
                playersChance[2] = 3;
                playersChance[3] = 1;
            }
            if(cfm.tog2 == false)
            {
                seats[seatCount++] = 1;
            }
            else
            {
                players[1].GetComponent<SpriteRenderer>().sortingOrder = -5;

                t[1].text = null;
                textPlayers[1].gameObject.SetActive(false);
                textScript[1].printText(null);
                sellButton[1].gameObject.SetActive(false);
                playersChance[0] = 2;
                playersChance[1] = -1;
                index[1] = -1;
                playersChance[2] = 3;
                playersChance[3] = 0;
            }
            if(cfm.tog3 == false)
            {
                seats[seatCount++] = 2;
            }
            else
            {
                players[2].GetComponent<SpriteRenderer>().sortingOrder = -5;

                t[2].text = null;
                textPlayers[2].gameObject.SetActive(false);
                textScript[2].printText(null);
                sellButton[2].gameObject.SetActive(false);
                playersChance[0] = 1;
                playersChance[1] = 3;
                playersChance[2] = -1;
                index[2] = -1;
                playersChance[3] = 0;
            }
            if(cfm.tog4 == false)
            {
                seats[seatCount++] = 3;
            }
            else
            {
                players[3].GetComponent<SpriteRenderer>().sortingOrder = -5;

                t[3].text = null;
                textPlayers[3].gameObject.SetActive(false);
                textScript[3].printText(null);
                sellButton[3].gameObject.SetActive(false);
                playersChance[0] = 1;
                playersChance[1] = 2;
                playersChance[2] = 0;
                playersChance[3] = -1;
                index[3] = -1;
            }
            // Random.Range with int arguments excludes the maximum, so the result is a valid slot
            // among the seatCount seats that were filled.
            playerIndex = seats[UnityEngine.Random.Range(0, seatCount)];
            chanceColorPanel[playerIndex].SetActive(true);
        }
        else if (pfp.twop == true)
        {
            int[] seats = new int[4];
            int seatCount = 0;
            // Two players start from the full chain. Each unused seat is marked -1 here, and the
            // loop below links the two remaining seats to each other.
            playersChance[0] = 1;
            playersChance[1] = 2;
            playersChance[2] = 3;
            playersChance[3] = 0;
            if(cfm.tog1 == false)
            {
                seats[seatCount++] = 0;
                print("0");
            }
            else
            {
                players[0].GetComponent<SpriteRenderer>().sortingOrder = -5;

                t[0].text = null;
                textPlayers[0].gameObject.SetActive(false);
                textScript[0].printText(null);
                sellButton[0].gameObject.SetActive(false);
                playersChance[0] = -1;
                index[0] = -1;
            }
            if(cfm.tog2 == false)
            {
                seats[seatCount++] = 1;
                print("1");
            }
            else
            {
                players[1].GetComponent<SpriteRenderer>().sortingOrder = -5;

                t[1].text = null;
                textPlayers[1].gameObject.SetActive(false);
                textScript[1].printText(null);
                sellButton[1].gameObject.SetActive(false);
                playersChance[1] = -1;
                index[1] = -1;
            }
            if(cfm.tog3 == false)
            {
                seats[seatCount++] = 2;
                print("2");
            }
            else
            {
                players[2].GetComponent<SpriteRenderer>().sortingOrder = -5;

                t[2].text = null;
                textPlayers[2].gameObject.SetActive(false);
                textScript[2].printText(null);
                sellButton[2].gameObject.SetActive(false);
                playersChance[2] = -1;
                index[2] = -1;
            }
            if(cfm.tog4 == false)
            {
                seats[seatCount++] = 3;
                print("3");
            }
            else
            {
                players[3].GetComponent<SpriteRenderer>().sortingOrder = -5;

                t[3].text = null;
                textPlayers[3].gameObject.SetActive(false);
                textScript[3].printText(null);
                sellButton[3].gameObject.SetActive(false);
                playersChance[3] = -1;
                index[3] = -1;
            }
            // Finds the first seat still in the chain and then the next one, and points each at
            // the other. For example, with seats 1 and 3 playing, first_time catches seat 1, and
            // at a = 3 it sets playersChance[3] = 1 and playersChance[1] = 3.
            int first_time = 0;
            int stored_index = 0;
            for (int a = 0; a < 4; a++)
            {
                if (playersChance[a] >= 0 && first_time == 0)
                {
                    first_time = 1;
                    stored_index = a;
                }
                else if (playersChance[a] >= 0 && first_time == 1)
                {
                    playersChance[a] = stored_index;
                    print(playersChance[a]);
                    playersChance[stored_index] = a;
                    print(playersChance[stored_index]);
                    break;
                }
            }
            playerIndex = seats[UnityEngine.Random.Range(0, seatCount)];
            chanceColorPanel[playerIndex].SetActive(true);
        }

        // Hides the lobby colour picks and sets every toggle back to true, which marks every seat
        // as unused for the next lobby.
        cfm.blueColor.SetActive(false);
        cfm.redColor.SetActive(false);
        cfm.greenColor.SetActive(false);
        cfm.yellowColor.SetActive(false);
        cfm.tog1 = true;
        cfm.tog2 = true;
        cfm.tog3 = true;
        cfm.tog4 = true;
        cfm.bt.SetActive(false);
        stepsLeft = 0;
        roll = true;
        // MoveTowards moves the token by speed times the frame time, so 4 means four world units
        // per second.
        speed = 4f;
        oneTime = 0;
        againRun = 0;
        rent = 0;
        // The first bankruptcy prints this count as its rank, so with four players it prints "4
        // Pos".
        winningPosition = pfp.totalP;
        count = 0;
        change = 40;
        stepping = 0;
        arr[0] = 0;
        arr[1] = 0;
        ran = false;
        cardShown = false;
        gameStart = false;
        close = false;
        buyButton.gameObject.SetActive(false);
        canButton.gameObject.SetActive(false);
        upgradeButton.gameObject.SetActive(false);

        // Every seat starts owning nothing: -1 in every tile cell.
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 32; j++)
            {
                player1Property[i, j] = -1;
            }
        }

        totalPlayer = pfp.totalP;
    }
    /// <summary>
    /// Resets the board for a replay. Tokens go back to their start spots, tiles to 0, panels
    /// close, tile flags clear, and every owned property is sold back through the per-seat sell
    /// methods so that sprites, sell lists and counts are cleared.
    /// </summary>
    public void againStart()
    {
        for (int i = 0; i < 4; i++)
        {
            players[i].transform.position = startPlayerPosition[i].transform.position;
            check[i] = 0;
            index[i] = 0;
            pm[i].pan.SetActive(false);
            pm[i].setAct = false;
            pm[i].enableDisableCancelButton(true);
            players[i].GetComponent<SpriteRenderer>().sortingOrder = 5;
            textPlayers[i].gameObject.SetActive(true);
            sellButton[i].gameObject.SetActive(true);
        }
        // Clears the rent, ownership and upgrade flags of all 32 tiles and hides every tile
        // highlight.
        for (int j = 0; j < 32; j++)
        {
            totalRent[j] = 0;
            buyHome[j] = false;
            upgradeBuilding[j] = false;
            upgradeHotel[j] = false;
            panelSprite[j].GetComponent<SpriteRenderer>().sortingOrder = -1;
        }
        dice.cdf.changeOrderInLayer(0);
        dice.cdf1.changeOrderInLayer(0);
        dice.anim1.gameObject.SetActive(true);
        dice.anim2.gameObject.SetActive(true);
        trophy.SetActive(false);
        trophyBurstBackground.SetActive(false);
        rollButton.gameObject.SetActive(true);
        // Music is switched off during the sell loop so that the cash sound of each sale does not
        // play, and it is switched back on afterwards only if it was on before.
        int musicWasOff = 1;
        if (ss.Music == true)
        {
            ss.musicOff();
            musicWasOff = 0;
        }

        // Any slot holding a tile number above 0 is an owned property. Each sell call frees the
        // slot, refunds its value and lowers countOfProperties for that seat.
        for (int i = 0; i < 32; i++)
        {
            if (sellProperty[0, i] > 0)
            {
                sellPlayerProperty0(i);
            }
            if (sellProperty[1, i] > 0)
            {
                sellPlayerProperty1(i);
            }
            if (sellProperty[2, i] > 0)
            {
                sellPlayerProperty2(i);
            }
            if (sellProperty[3, i] > 0)
            {
                sellPlayerProperty3(i);
            }
        }

        if (musicWasOff == 0)
        {
            ss.musicOn();
        }
        chanceColorPanel[0].SetActive(false);
        chanceColorPanel[1].SetActive(false);
        chanceColorPanel[2].SetActive(false);
        chanceColorPanel[3].SetActive(false);
    }
    /// <summary>
    /// Runs on the physics tick. Movement happens only while gameStart is set, between the end of
    /// the roll delay and cancelButton.
    /// </summary>
    void FixedUpdate()
    {
        if (gameStart)
        {
            playerMove();
        }
    }

    /// <summary>
    /// Roll handler. It is ignored while a move is pending (roll false) or when only one seat is
    /// left. arr is filled at once, and the move starts two seconds later in WaitAndCallback.
    /// rolled stays true during that delay.
    /// </summary>
    public void diceRolling()
    {
        if (roll == true && totalPlayer > 1)
        {
            dice.diceRoll(arr);
            roll = false;
            rolled = true;
            StartCoroutine(WaitAndCallback(2.0f));
        }
    }

    /// <summary>
    /// Runs every physics tick. It moves the token toward its target tile, and each time the token
    /// arrives, the jump coroutine advances it one more tile until stepsLeft reaches 0. The tile's
    /// action is resolved only once per move, gated by oneTime.
    /// </summary>
    void playerMove()
    {
        // ran is set by WaitAndCallback at the roll and cleared on the first movement tick.
        ran = false;
        // MoveTowards never overshoots and finishes exactly on the target, which is what makes the
        // exact position comparisons below reachable.
        players[playerIndex].transform.position = Vector3.MoveTowards(players[playerIndex].transform.position, tic[index[playerIndex]].transform.position, speed * Time.deltaTime);
        // stepping is reset at once so that arrival starts only one jump coroutine. giveValue sets
        // it back to 1 when it advances another tile.
        if (tic[index[playerIndex]].transform.position == players[playerIndex].transform.position && stepping == 1)
        {
            if (ss.Music == true)
            {
                playerJump.Play();
            }
            players[playerIndex].transform.localScale = size[playerIndex].transform.localScale;
            stepping = 0;
            StartCoroutine(waitAndCallbackForPlayerJumping(0.1f));
        }

        // The landing block needs an exact arrival, no steps left and oneTime 1. The re-arm at its
        // end clears oneTime, so the landing resolves once even though this runs every tick.
        if (players[playerIndex].transform.position.x == tic[index[playerIndex]].transform.position.x)
        {
            if ((players[playerIndex].transform.position.y == tic[index[playerIndex]].transform.position.y) && stepsLeft == 0 && oneTime == 1)
            {
                // Highlights the landed tile. Tiles 0, 8, 16 and 24 are never highlighted.
                if (index[playerIndex] != 0 && index[playerIndex] != 8 && index[playerIndex] != 16 && index[playerIndex] != 24)
                {
                    enableSpPanel(3);
                }
                againRun = 0;
                // When tokens share a tile, they are spread over that tile's four slots at
                // positionOfGameObject[tile*4 .. tile*4+3]. sharing counts how many others have
                // been placed, and first and second are the first two of them on this tile.
                int sharing = 0;
                int first = 0; int second = 0;
                for (int i = 0; i < 4; i++)
                {
                    if (i == playerIndex)
                    {
                        continue;
                    }
                    if (index[playerIndex] == index[i])
                    {
                        if (sharing == 0)
                        {
                            players[i].transform.position = positionOfGameObject[(index[playerIndex] * 4)+1].transform.position;
                            players[playerIndex].transform.position = positionOfGameObject[(index[playerIndex] * 4)+2].transform.position;
                            sharing = 1;
                            first = i;
                        }
                        else if (sharing == 1)
                        {
                            players[first].transform.position = positionOfGameObject[(index[playerIndex] * 4)+1].transform.position;
                            players[i].transform.position = positionOfGameObject[(index[playerIndex] * 4)+2].transform.position;

                            players[playerIndex].transform.position = positionOfGameObject[(index[playerIndex] * 4)+3].transform.position;
                            sharing = 2;
                            second = i;
                        }
                        else if (sharing == 2)
                        {
                            players[first].transform.position = positionOfGameObject[(index[playerIndex] * 4)].transform.position;
                            players[second].transform.position = positionOfGameObject[(index[playerIndex] * 4)+1].transform.position;
                            players[i].transform.position = positionOfGameObject[(index[playerIndex] * 4)+2].transform.position;
                            players[playerIndex].transform.position = positionOfGameObject[(index[playerIndex] * 4)+3].transform.position;
                        }
                    }
                }

                // Buy offer: the tile is none of 0, 8, 16, 24 or the card tiles 6, 14, 18 and 26,
                // this seat does not own it, nobody else owns it (buyHome false), and the balance
                // covers the home price. Dice are hidden and the buy and cancel buttons wait for
                // buyProperty or cancelButton.
                if ((index[playerIndex] != 0 && index[playerIndex] != 8 && index[playerIndex] != 16 && index[playerIndex] != 24 && index[playerIndex] != 6 && index[playerIndex] != 14 && index[playerIndex] != 18 && index[playerIndex] != 26) && player1Property[playerIndex, index[playerIndex]] == -1 && buyHome[index[playerIndex]] == false && balance[playerIndex] >= valueOfHome[index[playerIndex]])
                {
                    db.changeOrderLayer(-1);
                    dice.hideDice();
                    dice1.hideDice();
                    rollButton.gameObject.SetActive(false);
                    phm.buyHome(index[playerIndex]);
                    if (ss.Music == true)
                    {
                        adsBUProperty.Play();
                    }
                    buyButton.gameObject.SetActive(true);
                    canButton.gameObject.SetActive(true);
                }

                else if (player1Property[playerIndex, index[playerIndex]] != -1 && upgradeBuilding[index[playerIndex]] == false && index[playerIndex] != 2 && index[playerIndex] != 21 && balance[playerIndex] >= valueOfBuilding[index[playerIndex]])
                {
                    db.changeOrderLayer(-1);
                    dice.hideDice();
                    dice1.hideDice();
                    pbm.upgradeBuilding(index[playerIndex]);
                    if (ss.Music == true)
                    {
                        adsBUProperty.Play();
                    }
                    upgradeButton.gameObject.SetActive(true);
                    canButton.gameObject.SetActive(true);
                    rollButton.gameObject.SetActive(false);
                }
                else if (player1Property[playerIndex, index[playerIndex]] != -1 && upgradeBuilding[index[playerIndex]] == true && upgradeHotel[index[playerIndex]] == false && index[playerIndex] != 2 && index[playerIndex] != 21 && balance[playerIndex] >= valueOfHotel[index[playerIndex]])
                {
                    db.changeOrderLayer(-1);
                    dice.hideDice();
                    dice1.hideDice();
                    phom.upgradeHotel(index[playerIndex]);
                    if (ss.Music == true)
                    {
                        adsBUProperty.Play();
                    }

                    upgradeButton.gameObject.SetActive(true);
                    canButton.gameObject.SetActive(true);
                    rollButton.gameObject.SetActive(false);
                }
                else if (index[playerIndex] == 6 || index[playerIndex] == 18)
                {
                    db.changeOrderLayer(-1);
                    dice.hideDice();
                    dice1.hideDice();
                    rollButton.gameObject.SetActive(false);
                    tbs.setHeading("CHANCE");
                    tbs.showTextBox();
                    cardShown = true;
                    if (arr[0] + arr[1] == 2)
                    {
                        tbs.setContent("You get profit In Share Market Rs 2200.");
                    }
                    else if (arr[0] + arr[1] == 3)
                    {
                        tbs.setContent("You earned interest on deposits Rs 2500.");
                    }
                    else if (arr[0] + arr[1] == 4)
                    {
                        tbs.setContent("Collect Rs 1200 from bank.");
                    }
                    else if (arr[0] + arr[1] == 5)
                    {
                        tbs.setContent("You won a competition prize Rs 1000.");
                    }
                    else if (arr[0] + arr[1] == 6)
                    {
                        tbs.setContent("You have won jackpot of Rs 2000.");
                    }
                    else if (arr[0] + arr[1] == 7)
                    {
                        tbs.setContent("Take Birthday Gift Rs 3000.");
                    }
                    else if (arr[0] + arr[1] == 8)
                    {
                        tbs.setContent("Take Rs 1500 for house repairs.");
                    }
                    else if (arr[0] + arr[1] == 9)
                    {
                        tbs.setContent("Go to Start and collect Rs 1100.");
                    }
                    else if (arr[0] + arr[1] == 10)
                    {
                        tbs.setContent("Income Tax refunded Rs 500.");
                    }
                    else if (arr[0] + arr[1] == 11)
                    {
                        tbs.setContent("Get Rs 5000 for best performance.");
                    }
                    else if (arr[0] + arr[1] == 12)
                    {
                        tbs.setContent("You are lucky and get Rs 10000.");
                    }
                }
                else if (index[playerIndex] == 14 || index[playerIndex] == 26)
                {
                    db.changeOrderLayer(-1);
                    dice.hideDice();
                    dice1.hideDice();
                    rollButton.gameObject.SetActive(false);
                    tbs.setHeading("LOST CHEST");
                    tbs.showTextBox();
                    cardShown = true;
                    if (arr[0] + arr[1] == 2)
                    {
                        tbs.setContent("Loss in shares Rs 2500.");
                    }
                    else if (arr[0] + arr[1] == 3)
                    {
                        tbs.setContent("Medical Fees Rs 500.");
                    }
                    else if (arr[0] + arr[1] == 4)
                    {
                        tbs.setContent("Fine for accident Rs 1000.");
                    }
                    else if (arr[0] + arr[1] == 5)
                    {
                        tbs.setContent("Pay Insurance Premium Rs 1200.");
                    }
                    else if (arr[0] + arr[1] == 6)
                    {
                        tbs.setContent("Loss on selling of stock Rs 1600.");
                    }
                    else if (arr[0] + arr[1] == 7)
                    {
                        tbs.setContent("Pay for Marriage Celebrations Rs 2000.");
                    }
                    else if (arr[0] + arr[1] == 8)
                    {
                        tbs.setContent("Donation for charity Rs 3000.");
                    }
                    else if (arr[0] + arr[1] == 9)
                    {
                        tbs.setContent("Pay Rs 2200 Income Tax.");
                    }
                    else if (arr[0] + arr[1] == 10)
                    {
                        tbs.setContent("Go to jail.");
                    }
                    else if (arr[0] + arr[1] == 11)
                    {
                        tbs.setContent("Pay bank Rs 5000 for school building fund.");
                    }
                    else if (arr[0] + arr[1] == 12)
                    {
                        tbs.setContent("Pay Rs 10000 for properties repair.");
                    }
                }
                else if (index[playerIndex] == 8)
                {
                    db.changeOrderLayer(-1);
                    dice.hideDice();
                    dice1.hideDice();
                    rollButton.gameObject.SetActive(false);
                    tbs.showTextBox();
                    tbs.setHeading("Jail");
                    tbs.setContent("Pay Rs 500 fine for jail");
                    balance[playerIndex] = balance[playerIndex] - 500;
                    if (ss.Music == true)
                    {
                        RSCASH.Play();
                    }
                    textScript[playerIndex].printText(balance[playerIndex]);
                }
                else if (buyHome[index[playerIndex]] == true)
                {
                    db.changeOrderLayer(-1);
                    dice.hideDice();
                    dice1.hideDice();
                    rollButton.gameObject.SetActive(false);
                    for (int i = 0; i < 4; i++)
                    {
                        if (playerIndex == i)
                        {
                            continue;
                        }
                        if (player1Property[i, index[playerIndex]] != -1)
                        {
                            tbs.setHeading("Message");
                            tbs.setContent("Pay Rs " + totalRent[index[playerIndex]] + " to " + t[i].text);
                            tbs.showTextBox();
                            tbs.showHidePaymentImage(true);
                            rent = 1;
                            playerRentPosition = i;
                        }
                    }
                    if (rent == 0)
                    {
                        cancelButton();
                    }
                }
                else
                {
                    cancelButton();
                }
                // Allows the next roll and clears oneTime so that the landing does not resolve
                // again. It also lowers the dice-face layer order.
                if (againRun == 0)
                {
                    roll = true;
                    oneTime = 0;
                    cdf.changeOrderInLayer(-1);
                    cdf1.changeOrderInLayer(-1);
                }
                if(index[playerIndex] != 0 && index[playerIndex] != 8 && index[playerIndex] != 16 && index[playerIndex] != 24 )
                {
                    enableSpPanel(3);
                }
            }
        }
    }

    /// <summary>
    /// Sets the highlight of the current seat's current tile, so callers must use it before index
    /// changes if the old tile is meant. Callers pass 3 to show and -1 to hide.
    /// </summary>
    void enableSpPanel(int val)
    {
        panelSprite[index[playerIndex]].GetComponent<SpriteRenderer>().sortingOrder = val;
    }

    /// <summary>
    /// Confirms the open message box. Pending card amounts and rent are applied first, then the
    /// code checks for bankruptcy or forced selling, and finally the turn passes on if nothing is
    /// holding it (endTurn == 1).
    /// </summary>
    public void okButton()
    {
        // Any branch that must keep the turn open, such as a card move or a forced sale, sets this
        // to 0 so that cancelButton is not called at the end.
        int endTurn = 1;
        tbs.textBox.gameObject.SetActive(false);
        if (cardShown == true)
        {
            // The amounts follow the card texts in playerMove for the same dice sum. For example,
            // sum 7 on tile 6 adds 3000.
            if (index[playerIndex] == 6 || index[playerIndex] == 18)
            {
                if (arr[0] + arr[1] == 2)
                {
                    balance[playerIndex] = balance[playerIndex] + 2200;
                }
                else if (arr[0] + arr[1] == 3)
                {
                    balance[playerIndex] = balance[playerIndex] + 2500;
                }
                else if (arr[0] + arr[1] == 4)
                {
                    balance[playerIndex] = balance[playerIndex] + 1200;
                }
                else if (arr[0] + arr[1] == 5)
                {
                    balance[playerIndex] = balance[playerIndex] + 1000;
                }
                else if (arr[0] + arr[1] == 6)
                {
                    balance[playerIndex] = balance[playerIndex] + 2000;
                }
                else if (arr[0] + arr[1] == 7)
                {
                    balance[playerIndex] = balance[playerIndex] + 3000;
                }
                else if (arr[0] + arr[1] == 8)
                {
                    balance[playerIndex] = balance[playerIndex] + 1500;
                }
                else if (arr[0] + arr[1] == 9)
                {
                    // Moving to Start clears the old tile's highlight first, because enableSpPanel
                    // works on the current index. endTurn = 0 keeps the turn with this player so the
                    // move can play out.
                    enableSpPanel(-1);
                    // With oneTime 1 and no steps left, playerMove resolves again at tile 0. Tile
                    // 0 matches none of the buy, upgrade, card or rent cases, so it reaches the
                    // last else and cancelButton passes the turn.
                    index[playerIndex] = 0;
                    balance[playerIndex] = balance[playerIndex] + 1100;
                    oneTime = 1;
                    endTurn = 0;
                }
                else if (arr[0] + arr[1] == 10)
                {
                    balance[playerIndex] = balance[playerIndex] + 500;
                }
                else if (arr[0] + arr[1] == 11)
                {
                    balance[playerIndex] = balance[playerIndex] + 5000;
                }
                else if (arr[0] + arr[1] == 12)
                {
                    balance[playerIndex] = balance[playerIndex] + 10000;
                }
                if (ss.Music == true)
                {
                    RSCASH.Play();
                }
                textScript[playerIndex].printText(balance[playerIndex]);
            }
            else if (index[playerIndex] == 14 || index[playerIndex] == 26)
            {
                if (arr[0] + arr[1] == 2)
                {
                    balance[playerIndex] = balance[playerIndex] - 2500;
                }
                else if (arr[0] + arr[1] == 3)
                {
                    balance[playerIndex] = balance[playerIndex] - 500;
                }
                else if (arr[0] + arr[1] == 4)
                {
                    balance[playerIndex] = balance[playerIndex] - 1000;
                }
                else if (arr[0] + arr[1] == 5)
                {
                    balance[playerIndex] = balance[playerIndex] - 1200;
                }
                else if (arr[0] + arr[1] == 6)
                {
                    balance[playerIndex] = balance[playerIndex] - 1600;
                }
                else if (arr[0] + arr[1] == 7)
                {
                    balance[playerIndex] = balance[playerIndex] - 2000;
                }
                else if (arr[0] + arr[1] == 8)
                {
                    balance[playerIndex] = balance[playerIndex] - 3000;
                }
                else if (arr[0] + arr[1] == 9)
                {
                    balance[playerIndex] = balance[playerIndex] - 2200;
                }
                else if (arr[0] + arr[1] == 10)
                {
                    // Jail card: the token moves to tile 8, and the new landing charges the 500
                    // fine through the jail branch. No cash sound plays here because no money
                    // moved yet.
                    enableSpPanel(-1);
                    index[playerIndex] = 8;
                    againRun = 1;
                    oneTime = 1;
                    endTurn = 0;
                }
                else if (arr[0] + arr[1] == 11)
                {
                    balance[playerIndex] = balance[playerIndex] - 5000;
                }
                else if (arr[0] + arr[1] == 12)
                {
                    balance[playerIndex] = balance[playerIndex] - 10000;
                }
                if (ss.Music == true && endTurn != 0)
                {
                    RSCASH.Play();
                }
                textScript[playerIndex].printText(balance[playerIndex]);
            }
            cardShown = false;
        }
        // Rent moves from the current seat to the owner, using the tile's current totalRent, for
        // example the hotel rent once a hotel stands.
        if (rent == 1)
        {
            tbs.showHidePaymentImage(false);
            balance[playerRentPosition] = balance[playerRentPosition] + totalRent[index[playerIndex]];
            balance[playerIndex] = balance[playerIndex] - totalRent[index[playerIndex]];
            if (ss.Music == true)
            {
                RSCASH.Play();
            }
            textScript[playerRentPosition].printText(balance[playerRentPosition]);
            textScript[playerIndex].printText(balance[playerIndex]);
            rent = 0;
        }
        // Bankruptcy: the balance is negative and nothing is left to sell. The rank is printed,
        // and the nearest earlier seat still in the chain is linked to this seat's successor and
        // made current, so that cancelButton moves to the successor. For example, in 0→1→2→3→0
        // with seat 2 bust, seat 1 gets 3, playerIndex becomes 1 and the turn goes to 3.
        if (balance[playerIndex] < 0 && countOfProperties[playerIndex] <= 0)
        {
            textScript[playerIndex].printText((winningPosition + " Pos"));
            winningPosition--;
            players[playerIndex].GetComponent<SpriteRenderer>().sortingOrder = -1;
            int check_i = playerIndex;
            int previuos_i = check_i;
            // Starts one seat back, wrapping 0 to 3.
            if (previuos_i == 0)
            {
                previuos_i = 3;
            }
            else
            {
                previuos_i--;
            }
            // Walks backwards until it finds a seat in the chain. At 0 it is set to 4, so the
            // loop's decrement wraps it to 3.
            for (; previuos_i != check_i; previuos_i--)
            {
                if (playersChance[previuos_i] >= 0)
                {
                    break;
                }
                if (previuos_i == 0)
                {
                    previuos_i = 4;
                }
            }
            // With index -1 the seat never matches a real tile in the tile-sharing check.
            index[playerIndex] = -1;
            playersChance[previuos_i] = playersChance[playerIndex];
            playersChance[playerIndex] = -1;
            playerIndex = previuos_i;
            totalPlayer--;
            // playerIndex already names the new current seat here, so this hides that seat's tile
            // highlight.
            enableSpPanel(-1);
        }
        // A negative balance while properties remain opens the sell panel with its cancel button
        // disabled. endTurn = 0 holds the turn until enough is sold, and the sell methods then end the
        // turn.
        if (balance[playerIndex] < 0 && countOfProperties[playerIndex] > 0)
        {
            pm[playerIndex].enableDisableCancelButton(false);
            pm[playerIndex].panelEnable();
            close = true;
            endTurn = 0;
        }
        if (endTurn == 1)
        {
            cancelButton();
        }
    }

    /// <summary>
    /// Advances the current seat by one tile, wrapping from 31 back to 0, and shrinks the token for
    /// the hop. stepping = 1 tells playerMove to restore the size on arrival and then schedule the next
    /// step.
    /// </summary>
    void giveValue()
    {
        if (stepsLeft > 0)
        {
            if (index[playerIndex] < 31)
            {
                index[playerIndex] = index[playerIndex] + 1;
            }
            else if (index[playerIndex] == 31)
            {
                index[playerIndex] = 0;
            }
            players[playerIndex].transform.localScale = scal[playerIndex].transform.localScale;
            stepsLeft--;
            stepping = 1;
        }
    }
    /// <summary>
    /// Closes any landing choice, restores the dice and the roll button, stops movement and hands
    /// the turn to the next seat in playersChance. Every path that finishes a turn ends here:
    /// buying, upgrading, OK, sale and rest tiles.
    /// </summary>
    public void cancelButton()
    {
        close = false;
        db.changeOrderLayer(2);
        dice.showDice();
        dice1.showDice();
        phm.changeOrderlayer(-1);
        pbm.changeOrderlayer(-1);
        phom.changeOrderlayer(-1);
        upgradeButton.gameObject.SetActive(false);
        buyButton.gameObject.SetActive(false);
        canButton.gameObject.SetActive(false);
        rollButton.gameObject.SetActive(true);
        chanceColorPanel[0].SetActive(false);
        chanceColorPanel[1].SetActive(false);
        chanceColorPanel[2].SetActive(false);
        chanceColorPanel[3].SetActive(false);

        // The four branches equal playerIndex = playersChance[playerIndex] for seats 0 to 3. The
        // new seat's colour panel is shown.
        if (playerIndex == 0)
        {
            playerIndex = playersChance[0];
            gameStart = false;
            chanceColorPanel[playerIndex].SetActive(true);
        }
        else if (playerIndex == 1)
        {
            playerIndex = playersChance[1];
            gameStart = false;
            chanceColorPanel[playerIndex].SetActive(true);
        }
        else if (playerIndex == 2)
        {
            playerIndex = playersChance[2];
            gameStart = false;
            chanceColorPanel[playerIndex].SetActive(true);
        }
        else if (playerIndex == 3)
        {
            playerIndex = playersChance[3];
            gameStart = false;
            chanceColorPanel[playerIndex].SetActive(true);
        }
        // One seat is left. After the last bankruptcy the survivor's chain entry points at itself:
        // with seats 0 and 2, and 2 bust, playersChance[0] becomes playersChance[2] = 0. The loop
        // finds the first seat still in the chain, gives it the remaining rank (1) and shows the
        // trophy.
        if (totalPlayer == 1)
        {
            int i = 0;
            for (; i < 4; i++)
            {
                if (playersChance[i] > -1)
                {
                    break;
                }
            }
            textScript[i].printText((winningPosition + " Pos"));
            winningPosition--;
            players[playerIndex].GetComponent<SpriteRenderer>().sortingOrder = -1;
            rollButton.gameObject.SetActive(false);
            trophy.gameObject.SetActive(true);

            trophyBurstBackground.SetActive(true);
            WINNING.Play();

            dice.anim1.gameObject.SetActive(false);
            dice.anim2.gameObject.SetActive(false);
            gameStart = false;
        }
    }
    /// <summary>
    /// Buy handler for the seat and tile shown in the offer. It charges the home price, records
    /// ownership, sets the tile's rent to the home rent, adds a sell-list entry and shows the home
    /// sprite in the seat's colour. gotoSellProperty must run before cancelButton, because
    /// cancelButton changes playerIndex.
    /// </summary>
    public void buyProperty()
    {
        balance[playerIndex] = balance[playerIndex] - valueOfHome[index[playerIndex]];
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        player1Property[playerIndex, index[playerIndex]] = index[playerIndex];
        textScript[playerIndex].printText(balance[playerIndex]);

        totalRent[index[playerIndex]] = homeRent[index[playerIndex]];
        gotoSellProperty();
        home[index[playerIndex]].sortingOrder = 2;
        home[index[playerIndex]].sprite = home4color[playerIndex];
        buyHome[index[playerIndex]] = true;
        countOfProperties[playerIndex]++;
        cancelButton();
    }
    /// <summary>
    /// Puts the current tile into the seat's first free sell slot, the first 0 among 24. If none is
    /// free, i ends at 24 and that is passed to the sell text as is. The refund grows by half the
    /// home price, so a home costing 2000 is worth 1000 on sale.
    /// </summary>
    public void gotoSellProperty()
    {
        int i = 0;
        for (; i < 24; i++)
        {
            if (sellProperty[playerIndex, i] == 0)
            {
                sellProperty[playerIndex, i] = index[playerIndex];
                break;
            }
        }
        sellingValueOfProperty[playerIndex, index[playerIndex]] += (valueOfHome[index[playerIndex]] / 2);

        string charges = sellingValueOfProperty[playerIndex, index[playerIndex]].ToString();

        st[playerIndex].setSellPropertyName(i, propertyName[index[playerIndex]]);
        st[playerIndex].setSellPropertyMoney(i, charges);
    }

    /// <summary>
    /// Upgrade handler. The first call adds a building and a later one a hotel. Rent is replaced by
    /// the new level's rent, and the refund grows by half the price paid. With a home at 2000 and a
    /// building at 4000 the refund becomes 1000 + 2000 = 3000.
    /// </summary>
    public void upgradeProperty()
    {
        if (upgradeBuilding[index[playerIndex]] == false)
        {
            balance[playerIndex] = balance[playerIndex] - valueOfBuilding[index[playerIndex]];
            if (ss.Music == true)
            {
                RSCASH.Play();
            }
            totalRent[index[playerIndex]] = buildingRent[index[playerIndex]];
            textScript[playerIndex].printText(balance[playerIndex]);
            sellingValueOfProperty[playerIndex, index[playerIndex]] = sellingValueOfProperty[playerIndex, index[playerIndex]] + (valueOfBuilding[index[playerIndex]] / 2);
            string charges = sellingValueOfProperty[playerIndex, index[playerIndex]].ToString();
            // Updates the refund text in whichever sell slot holds this tile.
            for (int i = 0; i < 24; i++)
            {
                if (sellProperty[playerIndex, i] == index[playerIndex])
                {
                    st[playerIndex].setSellPropertyMoney(i, charges);
                }
            }
            upgradeBuilding[index[playerIndex]] = true;
            // The lower level's sprite drops to order 0 and the new one is drawn at 2, on top of
            // it.
            home[index[playerIndex]].sortingOrder = 0;
            building[index[playerIndex]].sortingOrder = 2;
            building[index[playerIndex]].sprite = building4color[playerIndex];
            cancelButton();
        }
        else if (upgradeHotel[index[playerIndex]] == false && upgradeBuilding[index[playerIndex]] == true)
        {
            balance[playerIndex] = balance[playerIndex] - valueOfHotel[index[playerIndex]];
            if (ss.Music == true)
            {
                RSCASH.Play();
            }
            totalRent[index[playerIndex]] = hotelRent[index[playerIndex]];
            textScript[playerIndex].printText(balance[playerIndex]);
            sellingValueOfProperty[playerIndex, index[playerIndex]] = sellingValueOfProperty[playerIndex, index[playerIndex]] + (valueOfHotel[index[playerIndex]] / 2);
            string charges = sellingValueOfProperty[playerIndex, index[playerIndex]].ToString();
            for (int i = 0; i < 24; i++)
            {
                if (sellProperty[playerIndex, i] == index[playerIndex])
                {
                    st[playerIndex].setSellPropertyMoney(i, charges);
                }
            }
            upgradeHotel[index[playerIndex]] = true;
            building[index[playerIndex]].sortingOrder = 0;
            hotel[index[playerIndex]].sortingOrder = 2;
            hotel[index[playerIndex]].sprite = hotel4color[playerIndex];
            cancelButton();
        }
    }
    /// <summary>
    /// Sells the property in sell slot sellPropertyIndex of seat 0, whoever's turn it is. It clears
    /// ownership and all level flags, adds the refund, hides the sprites and frees the slot. In a
    /// forced sale, reaching a balance of 0 or more closes the panel and passes the turn. Staying
    /// negative with nothing left makes the seat bankrupt, as in okButton.
    /// </summary>
    public void sellPlayerProperty0(int sellPropertyIndex)
    {
        int j = 0;//playerIndex

        player1Property[j, sellProperty[j, sellPropertyIndex]] = -1;
        buyHome[sellProperty[j, sellPropertyIndex]] = false;
        upgradeBuilding[sellProperty[j, sellPropertyIndex]] = upgradeHotel[sellProperty[j, sellPropertyIndex]] = false;
        balance[j] = balance[j] + sellingValueOfProperty[j, sellProperty[j, sellPropertyIndex]];
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        textScript[j].printText(balance[j]);
        hotel[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        building[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        home[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        sellingValueOfProperty[j, sellProperty[j, sellPropertyIndex]] = 0;
        st[j].setEmpty(sellPropertyIndex);
        sellProperty[j, sellPropertyIndex] = 0;
        countOfProperties[j]--;
        if (balance[j] >= 0 && close)
        {
            pm[j].panelDisable();
            pm[j].enableDisableCancelButton(true);
            close = false;
            cancelButton();
        }
        if (balance[j] < 0 && countOfProperties[j] <= 0)
        {
            textScript[j].printText((winningPosition + " Pos"));
            winningPosition--;
            pm[j].panelDisable();
            players[j].GetComponent<SpriteRenderer>().sortingOrder = -1;
            // Looks for the nearest earlier seat still in play, going backwards 3, 2, 1. If none
            // qualifies, the loop stops at 0.
            int check_i = 3;
            for (; check_i > 0; check_i--)
            {
                if (playersChance[check_i] >= 0)
                {
                    break;
                }
            }
            // The seat found takes over seat 0's successor and becomes current, so cancelButton
            // moves on to that successor.
            playersChance[check_i] = playersChance[j];
            playersChance[j] = -1;
            enableSpPanel(-1);
            playerIndex = check_i;
            totalPlayer--;
            index[j] = -1;
            cancelButton();
        }
    }
    /// <summary>
    /// Same as the seat 0 sale, but for seat 1.
    /// </summary>
    public void sellPlayerProperty1(int sellPropertyIndex)
    {
        int j = 1;//playerIndex

        player1Property[j, sellProperty[j, sellPropertyIndex]] = -1;
        buyHome[sellProperty[j, sellPropertyIndex]] = false;
        upgradeBuilding[sellProperty[j, sellPropertyIndex]] = upgradeHotel[sellProperty[j, sellPropertyIndex]] = false;
        balance[j] = balance[j] + sellingValueOfProperty[j, sellProperty[j, sellPropertyIndex]];
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        textScript[j].printText(balance[j]);
        hotel[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        building[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        home[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        sellingValueOfProperty[j, sellProperty[j, sellPropertyIndex]] = 0;
        st[j].setEmpty(sellPropertyIndex);
        sellProperty[j, sellPropertyIndex] = 0;
        countOfProperties[j]--;
        if (balance[j] >= 0 && close)
        {
            pm[j].panelDisable();
            pm[j].enableDisableCancelButton(true);
            close = false;
            cancelButton();
        }
        if (balance[j] < 0 && countOfProperties[j] <= 0)
        {
            textScript[j].printText((winningPosition + " Pos"));
            winningPosition--;
            pm[j].panelDisable();
            players[j].GetComponent<SpriteRenderer>().sortingOrder = -1;
            // The search goes backwards from seat 0. On a miss at 0 it is set to 4 and decremented
            // to 3, then goes to 2, and stops at 1 if no seat qualifies.
            int check_i = 0;
            for (; check_i != j; check_i--)
            {
                if (playersChance[check_i] >= 0)
                {
                    break;
                }
                if (check_i == 0)
                {
                    check_i = 4;
                }
            }
            playersChance[check_i] = playersChance[j];
            playersChance[j] = -1;
            enableSpPanel(-1);
            playerIndex = check_i;
            totalPlayer--;
            index[j] = -1;
            cancelButton();
        }
    }
    /// <summary>
    /// Same as the seat 0 sale, but for seat 2.
    /// </summary>
    public void sellPlayerProperty2(int sellPropertyIndex)
    {
        int j = 2;//playerIndex

        player1Property[j, sellProperty[j, sellPropertyIndex]] = -1;
        buyHome[sellProperty[j, sellPropertyIndex]] = false;
        upgradeBuilding[sellProperty[j, sellPropertyIndex]] = upgradeHotel[sellProperty[j, sellPropertyIndex]] = false;
        balance[j] = balance[j] + sellingValueOfProperty[j, sellProperty[j, sellPropertyIndex]];
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        textScript[j].printText(balance[j]);
        hotel[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        building[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        home[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        sellingValueOfProperty[j, sellProperty[j, sellPropertyIndex]] = 0;
        st[j].setEmpty(sellPropertyIndex);
        sellProperty[j, sellPropertyIndex] = 0;
        countOfProperties[j]--;
        if (balance[j] >= 0 && close)
        {
            pm[j].panelDisable();
            pm[j].enableDisableCancelButton(true);
            close = false;
            cancelButton();
        }
        if (balance[j] < 0 && countOfProperties[j] <= 0)
        {
            textScript[j].printText((winningPosition + " Pos"));
            winningPosition--;
            pm[j].panelDisable();
            players[j].GetComponent<SpriteRenderer>().sortingOrder = -1;
            // The search checks seat 1 and then 0, wraps to 3, and stops at 2 if none qualifies.
            int check_i = 1;
            for (; check_i != j; check_i--)
            {
                if (playersChance[check_i] >= 0)
                {
                    break;
                }
                if (check_i == 0)
                {
                    check_i = 4;
                }
            }
            playersChance[check_i] = playersChance[j];
            playersChance[j] = -1;
            enableSpPanel(-1);
            playerIndex = check_i;
            totalPlayer--;
            index[j] = -1;
            cancelButton();
        }
    }
    /// <summary>
    /// Same as the seat 0 sale, but for seat 3.
    /// </summary>
    public void sellPlayerProperty3(int sellPropertyIndex)
    {
        int j = 3;//playerIndex

        player1Property[j, sellProperty[j, sellPropertyIndex]] = -1;
        buyHome[sellProperty[j, sellPropertyIndex]] = false;
        upgradeBuilding[sellProperty[j, sellPropertyIndex]] = upgradeHotel[sellProperty[j, sellPropertyIndex]] = false;
        balance[j] = balance[j] + sellingValueOfProperty[j, sellProperty[j, sellPropertyIndex]];
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        textScript[j].printText(balance[j]);
        hotel[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        building[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        home[sellProperty[j, sellPropertyIndex]].sortingOrder = -1;
        sellingValueOfProperty[j, sellProperty[j, sellPropertyIndex]] = 0;
        st[j].setEmpty(sellPropertyIndex);
        sellProperty[j, sellPropertyIndex] = 0;
        countOfProperties[j]--;
        if (balance[j] >= 0 && close)
        {
            pm[j].panelDisable();
            pm[j].enableDisableCancelButton(true);
            close = false;
            cancelButton();
        }
        if (balance[j] < 0 && countOfProperties[j] <= 0)
        {
            textScript[j].printText((winningPosition + " Pos"));
            winningPosition--;
            pm[j].panelDisable();
            players[j].GetComponent<SpriteRenderer>().sortingOrder = -1;
            // The search checks seats 2, 1 and 0. The wrap at 0 makes the next value 3, which ends
            // the loop.
            int check_i = 2;
            for (; check_i != j; check_i--)
            {
                if (playersChance[check_i] >= 0)
                {
                    break;
                }
                if (check_i == 0)
                {
                    check_i = 4;
                }
            }
            playersChance[check_i] = playersChance[j];
            playersChance[j] = -1;
            enableSpPanel(-1);
            playerIndex = check_i;
            totalPlayer--;
            index[j] = -1;
            cancelButton();
        }
    }
    /// <summary>
    /// After the dice delay, stepsLeft is set to the number of steps to walk (the sum of the two dice),
    /// oneTime is armed so that the landing logic runs once, and the first step is taken. The move
    /// starts only if no sell panel, back dialog or resume dialog is open.
    /// </summary>
    IEnumerator WaitAndCallback(float waitTime)
    {
        ran = true;
        yield return new WaitForSeconds(waitTime);
        rolled = false;
        stepsLeft = arr[0] + arr[1];
        oneTime = 1;
        // Hides the highlight of the tile being left before giveValue advances index. Tiles 0, 8,
        // 16 and 24 have none to hide.
        if (index[playerIndex] != 0 && index[playerIndex] != 8 && index[playerIndex] != 16 && index[playerIndex] != 24)
        {
            enableSpPanel(-1);
        }
        giveValue();
        // If any seat's sell panel, the back dialog or the resume dialog is open, gameStart stays
        // false here. The first step has already been taken in index and stepsLeft, but the token
        // does not move.
        if(!pm[0].setAct && !pm[1].setAct && !pm[2].setAct && !pm[3].setAct && bb.activated == 0 && !rr.ree)
        {
            gameStart = true;
        }
    }

    /// <summary>
    /// Waits in real time, so Time.timeScale does not change the 0.1 s pause between hops, and then
    /// takes the next step. When stepsLeft is 0, giveValue does nothing and stepping stays 0, which
    /// lets the landing block run.
    /// </summary>
    IEnumerator waitAndCallbackForPlayerJumping(float WaitTime)
    {
        yield return new WaitForSecondsRealtime(WaitTime);
        giveValue();
    }
}
