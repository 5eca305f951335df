using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class playerCtrl1 : MonoBehaviour
{
    public diceCtrl dice;//accessing diceCtrl class
    public diceCtrl1 dice1;//accessing diceCtrl1 class
    public changeDiceFace cdf;//accessing changeDiceFace class
    public changeDiceFace cdf1;//accessing changeDiceFace class
    public PropertyHomeManager phm;//accessing PropertyHomeManager class
    public DiceBoard db;//accessing DiceBoard class
    public PropertyBuildingManager pbm;//accessing PropertyBuildingManager class
    public PropertyHotelManager phom;//accessing PropertyHotelManager class
    public TextBoxScript tbs;//accessing TextBoxScript class
    public ChanceTextScript cts;//accessing ChanceTextScript class
    public backButtonForComputerAndMultiplayer1 bb1;//accessing backButtonForComputerAndMultiplayer1 class
    public Resume re;//acessing Resume class
    public TextScript[] textScript;//instance of TextScript array
    public SellText[] st;//instance of SellText array
    public PanelManager[] pm;//instance of PanelManager array
    public Button rollButton, buyButton, canButton, upgradeButton, cBuyButton, cCancelButton, cUpgradeButton, cOkButton;//instance of Button
    public Button[] sellButtonOfComputer;//instance of Button array
    public Button[] sellButton = new Button[4];//instance of Button
    /// <summary>
    /// Steps left in the current move; giveValue counts it down to 0.
    /// </summary>
    private int stepsLeft;//int variable
    private int stepping;//int variable
    /// <summary>
    /// 1 while a move is pending resolution; the landing is handled only while it is 1.
    /// </summary>
    private int oneTime;//int variable
    private int emptyspace;//int variable
    /// <summary>
    /// Set to 1 when a card sends the piece to jail; cleared when the next landing begins.
    /// </summary>
    private int againRun;//int variable
    /// <summary>
    /// Seat that receives the pending rent.
    /// </summary>
    private int playerRentPosition;//int variable
    /// <summary>
    /// 1 while a rent payment waits for the OK button.
    /// </summary>
    private int rent;//int variable
    private int winningPosition;//int variable
    private float speed;//float variable
    private bool roll;//bool type=dataType
    private bool rot;//bool type=dataType
    /// <summary>
    /// True while a card is shown; okButton applies its money only then.
    /// </summary>
    private bool cardShown;//bool type=dataType
    /// <summary>
    /// True while a forced-sale panel is open; a sale that clears the debt closes it.
    /// </summary>
    private bool close;//bool type=dataType
    /// <summary>
    /// Raised on each turn change so FixedUpdate starts at most one computer roll.
    /// </summary>
    private bool com;//bool type=dataType
    public bool rolled;//public bool type
    public int change;//public int type
    public int count;//public int type
    /// <summary>
    /// The two dice values from dice.diceRoll; their sum drives steps and cards.
    /// </summary>
    public int[] arr;//public int array
    /// <summary>
    /// Current tile of each seat, 0..31; -1 once the seat is out or unused.
    /// </summary>
    public int[] index;//public int array
    public int[] check;//public int array
    public int[] balance;//public int array
    public int[] propertyCount;//public int array
    public int[] valueOfHome;//public int array
    public int[] valueOfBuilding;//public int array
    public int[] valueOfHotel;//public int array
    public int[] totalRent;//public int array
    public int[] homeRent;//public int array
    public int[] buildingRent;//public int array
    public int[] hotelRent;//public int array
    /// <summary>
    /// Per seat, slots 0..23 hold owned tile numbers; 0 marks a free slot.
    /// </summary>
    public int[,] sellProperty = new int[4, 32];//int multidimensional array
    public int[,] player1Property = new int[4, 32];//int multidimensional array
    /// <summary>
    /// Refund for each seat and tile if sold, half of all prices paid; 0 when not owned.
    /// </summary>
    public int[,] sellingValueOfProperty = new int[4, 32];//int multidimensional array
    public int[] countOfProperties;//public int array
    /// <summary>
    /// Turn ring: playersChance[i] is the seat that plays after seat i, and -1 marks a seat that is
    /// out or unused. It starts as 0→1→2→3→0. Removing a seat always means pointing its live
    /// predecessor at its successor and then setting the seat to -1, so the ring never passes
    /// through a removed seat.
    /// </summary>
    public int[] playersChance;//public int array
    public int luck;//public int type
    public int luck1;//public int type
    public int totalPlayer;//public int type
    public int playerIndex;//public int type
    public int allDivide;//public int type
    /// <summary>
    /// Seat of the colour chosen in pmfc; com1..com3 are the other three seats.
    /// </summary>
    public int pl;//public int type
    public int com1;//public int type
    public int com2;//public int type
    public int com3;//public int type
    public bool gameStart;//public bool
    public bool ran;//public bool
    public bool[] buyHome;//public bool array
    public bool[] upgradeBuilding;//public bool array
    public bool[] upgradeHotel;//public bool array
    public string[] propertyName;//string array
    public string playersName;//public string
    public GameObject trophy;//accessing gameObject
    public GameObject trophyBurstBackground;//accessing gameObject
    public GameObject[] players;//accessing gameObject array
    public GameObject[] positionOfGameObject;//accessing gameObject array
    public GameObject[] tic;//accessing gameObject array
    public GameObject[] textPlayers;//accessing gameObject array
    public GameObject[] startPlayerPosition;//accessing gameObject array
    public GameObject[] chanceColorPanel;//accessing gameObject array
    public GameObject[] size;//accessing gameObject array
    public GameObject[] scal;//accessing gameObject array
    public Sprite[] home4color;//public sprite array
    public Sprite[] building4color;//public sprite array
    public Sprite[] hotel4color;//public sprite array
    public SpriteRenderer[] building;//spriteRenderer array
    public SpriteRenderer[] home;//spriteRenderer array
    public SpriteRenderer[] hotel;//spriteRenderer array
    public SpriteRenderer[] panelSprite;//spriteRenderer array
    public Text[] t;//public text array
    public Text[] panelText;//public text array
    public InputField[] infd;//public InputField array
    public PanelForPlayers pfp;//instance of PanelForPlayers class
    public PanelManagerForColors pmfc;//instance of PanelManagerForColors
    public AudioSource adsBUProperty;//public AudioSource
    public AudioSource RSCASH;//public AudioSource
    public AudioSource WINNING;//public AudioSource
    public AudioSource playerJumping;//public AudioSource
    public SettingScript ss;
    public adsManager AdsManager;

    public void Started()//method Started
    {
        print("JAI SHREE KRISHNA JI");
        print("JAI SHREE RADHE KRISHNA JI");
        ran = false;
        size[0].transform.localScale = players[0].transform.localScale;
        size[1].transform.localScale = players[1].transform.localScale;
        size[2].transform.localScale = players[2].transform.localScale;
        size[3].transform.localScale = players[3].transform.localScale;
        cdf.changeOrderInLayer(0);
        cdf1.changeOrderInLayer(0);
        dice.anim1.gameObject.SetActive(true);
        dice.anim2.gameObject.SetActive(true);
        AdsManager.gameObject.SetActive(true);
        AdsManager.StartAds();
        AdsManager.RequestBanner();
        AdsManager.RequestInterstitial();
        t[0].text = infd[0].text;
        t[1].text = infd[1].text;
        t[2].text = infd[2].text;
        t[3].text = infd[3].text;
        // Starting money depends on the player count: 140000 each for 2, 90000 for 3, 70000 for 4.
        // All four slots are filled even when fewer seats play. Removed seats have their balance
        // text cleared later.
        if (pfp.totalP == 2)
        {
            totalPlayer = pfp.totalP;
            balance[0] = 140000;
            balance[1] = 140000;
            balance[2] = 140000;
            balance[3] = 140000;

        }
        else if (pfp.totalP == 3)
        {
            totalPlayer = pfp.totalP;
            balance[0] = 90000;
            balance[1] = 90000;
            balance[2] = 90000;
            balance[3] = 90000;
        }
        else if (pfp.totalP == 4)
        {
            totalPlayer = pfp.totalP;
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
        playersChance[0] = 1;
        playersChance[1] = 2;
        playersChance[2] = 3;
        playersChance[3] = 0;
        if (pfp.fourp)//if condition for four players
        {
            playerIndex = UnityEngine.Random.Range(0, 4);
            chanceColorPanel[playerIndex].SetActive(true);
            // pl is the seat of the chosen colour; com1..com3 are the other three seats, which the
            // code treats as computer seats. com is raised only when the starting seat is a
            // computer, so FixedUpdate starts its first roll.
            if (pmfc.blue)
            {
                pl = 0;
                com1 = 1;
                com2 = 2;
                com3 = 3;
                if (playerIndex == 0)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.red)
            {
                pl = 1;
                com1 = 0;
                com2 = 2;
                com3 = 3;
                if (playerIndex == 1)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.green)
            {
                pl = 2;
                com1 = 1;
                com2 = 0;
                com3 = 3;
                if (playerIndex == 2)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.yellow)
            {
                pl = 3;
                com1 = 1;
                com2 = 2;
                com3 = 0;
                if (playerIndex == 3)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
        }
        else if (pfp.threep)//else if condition for three players
        {
            int removedSeat;
            // Random.Range with ints excludes the upper bound, so removedSeat is in 0..3. The loop
            // redraws until removedSeat differs from pmfc.ind, so the chosen colour's seat is never
            // the one removed.
            do
            {
                removedSeat = UnityEngine.Random.Range(0, 4);
            } while (removedSeat == pmfc.ind);
            // seats collects the seats still in play so that the starting player is drawn only from
            // them; seatCount ends as 3.
            int[] seats = new int[4];
            int seatCount = 0;
            for (int i = 0; i < 4; i++)
            {
                if (i != removedSeat)
                {
                    if (i != pmfc.ind)
                    {
                        sellButtonOfComputer[i].gameObject.SetActive(true);
                    }
                    seats[seatCount++] = i;
                }
            }
            playerIndex = seats[UnityEngine.Random.Range(0, seatCount)];
            chanceColorPanel[playerIndex].SetActive(true);
            // Each branch hard-codes the ring with removedSeat cut out; the seat before it now points
            // past it. Example for removedSeat = 0: seat 3 points to 1 instead of 0. The seat is also
            // hidden, its name and balance are cleared, and index = -1 marks it as not on the
            // board.
            if (removedSeat == 0)
            {
                playersChance[0] = -1;
                playersChance[1] = 2;
                playersChance[2] = 3;
                playersChance[3] = 1;

                players[0].GetComponent<SpriteRenderer>().sortingOrder = -5;
                t[0].text = null;
                textPlayers[0].gameObject.SetActive(false);
                textScript[0].printText(null);
                sellButton[0].gameObject.SetActive(false);
                index[0] = -1;
            }
            else if (removedSeat == 1)
            {
                playersChance[0] = 2;
                playersChance[1] = -1;
                playersChance[2] = 3;
                playersChance[3] = 0;

                players[1].GetComponent<SpriteRenderer>().sortingOrder = -5;
                t[1].text = null;
                textPlayers[1].gameObject.SetActive(false);
                textScript[1].printText(null);
                sellButton[1].gameObject.SetActive(false);
                index[1] = -1;
            }
            else if (removedSeat == 2)
            {
                playersChance[0] = 1;
                playersChance[1] = 3;
                playersChance[2] = -1;
                playersChance[3] = 0;

                players[2].GetComponent<SpriteRenderer>().sortingOrder = -5;
                t[2].text = null;
                textPlayers[2].gameObject.SetActive(false);
                textScript[2].printText(null);
                sellButton[2].gameObject.SetActive(false);
                index[2] = -1;
            }
            else if (removedSeat == 3)
            {
                playersChance[0] = 1;
                playersChance[1] = 2;
                playersChance[2] = 0;
                playersChance[3] = -1;

                players[3].GetComponent<SpriteRenderer>().sortingOrder = -5;
                t[3].text = null;
                textPlayers[3].gameObject.SetActive(false);
                textScript[3].printText(null);
                sellButton[3].gameObject.SetActive(false);
                index[3] = -1;
            }
            if (pmfc.blue)
            {
                pl = 0;
                com1 = 1;
                com2 = 2;
                com3 = 3;
                if (playerIndex == 0)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.red)
            {
                pl = 1;
                com1 = 0;
                com2 = 2;
                com3 = 3;
                if (playerIndex == 1)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.green)
            {
                pl = 2;
                com1 = 1;
                com2 = 0;
                com3 = 3;
                if (playerIndex == 2)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.yellow)
            {
                pl = 3;
                com1 = 1;
                com2 = 2;
                com3 = 0;
                if (playerIndex == 3)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
        }
        else if (pfp.twop)//else if condition for two players
        {
            int computerSeat;
            do
            {
                computerSeat = UnityEngine.Random.Range(0, 4);
            } while (computerSeat == pmfc.ind);
            int[] seats = new int[2];
            seats[0] = pmfc.ind;
            seats[1] = computerSeat;
            sellButtonOfComputer[computerSeat].gameObject.SetActive(true);
            // Picks the starting seat from the two seats in play: the chosen colour's seat or the
            // computer seat.
            playerIndex = seats[UnityEngine.Random.Range(0, 2)];
            chanceColorPanel[playerIndex].SetActive(true);
            for (int i = 0; i < 4; i++)
            {
                if (i != pmfc.ind && i != computerSeat)
                {
                    int k;
                    if (i == 0)
                    {
                        k = 3;
                    }
                    else
                    {
                        k = i - 1;
                    }
                    // Same backward ring walk as in okButton, used here to cut an unused seat out
                    // of the ring. Example with the human on seat 0 and computerSeat = 2: seat 1 is
                    // removed (playersChance[0] = 2), then seat 3 (playersChance[2] = 0), leaving the
                    // ring 0→2→0.
                    while (k != i)
                    {
                        if (playersChance[k] >= 0)
                        {
                            break;
                        }
                        if (k == 0)
                        {
                            k = 4;
                        }
                        k--;
                    }
                    playersChance[k] = playersChance[i];
                    playersChance[i] = -1;
                    players[i].GetComponent<SpriteRenderer>().sortingOrder = -5;
                    t[i].text = null;
                    textPlayers[i].gameObject.SetActive(false);
                    textScript[i].printText(null);
                    sellButton[i].gameObject.SetActive(false);
                    index[i] = -1;
                }
            }
            if (pmfc.blue)
            {
                pl = 0;
                com1 = 1;
                com2 = 2;
                com3 = 3;
                if (playerIndex == 0)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.red)
            {
                pl = 1;
                com1 = 0;
                com2 = 2;
                com3 = 3;
                if (playerIndex == 1)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.green)
            {
                pl = 2;
                com1 = 1;
                com2 = 0;
                com3 = 3;
                if (playerIndex == 2)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
            else if (pmfc.yellow)
            {
                pl = 3;
                com1 = 1;
                com2 = 2;
                com3 = 0;
                if (playerIndex == 3)
                {
                    com = false;
                }
                else
                {
                    com = true;
                }
            }
        }
        stepsLeft = 0;
        roll = true;
        speed = 4f;
        oneTime = 0;
        againRun = 0;
        rent = 0;
        winningPosition = pfp.totalP;
        count = 0;
        change = 40;
        allDivide = 1;
        arr[0] = 0;
        arr[1] = 0;
        stepping = 0;
        cardShown = false;
        gameStart = false;
        close = false;
        buyButton.gameObject.SetActive(false);
        canButton.gameObject.SetActive(false);
        upgradeButton.gameObject.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 32; j++)
            {
                player1Property[i, j] = -1;
            }
        }
        print(totalPlayer);
    }

    private void FixedUpdate()//method FixedUpdate
    {
        // A computer seat's turn starts a roll after 1 s of real time. com is cleared at once so
        // only one coroutine starts per turn; cancelButton sets com again when the turn passes.
        if (((playerIndex == com1 && com))||((playerIndex == com2 && com)||(playerIndex == com3 && com)))
        {
            StartCoroutine(WaitAndCallbackForCom(1.0f));
            com = false;
        }
        // Movement runs only while gameStart is true. WaitAndCallback sets it after a roll, and
        // cancelButton or an open sell panel clears it.
        if (gameStart)//if condition
        {
            playerMove();//calling playerMove() function
        }
    }

    /// <summary>
    /// Resets the board for a new game. Every owned property is sold back through the sell methods,
    /// so owner state, sprites and sale slots are cleared the same way as in a normal sale.
    /// </summary>
    public void againStart()//public method againStart()
    {
        for (int i = 0; i < 4; i++)//for loop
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
            sellButtonOfComputer[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < 32; i++)//for loop
        {
            totalRent[i] = 0;
            buyHome[i] = false;
            upgradeBuilding[i] = false;
            upgradeHotel[i] = false;
            panelSprite[i].GetComponent<SpriteRenderer>().sortingOrder = -1;
        }
        trophy.SetActive(false);
        trophyBurstBackground.SetActive(false);
        rollButton.gameObject.SetActive(true);
        int musicWasOff = 1;
        // Music is switched off during the mass sale so the cash sound does not play for every
        // property, then switched back on only if it was on before.
        if (ss.Music==true)
        {
            ss.musicOff();
            musicWasOff = 0;
        }
        for (int i = 0; i < 32; i++)//for loop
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
        cBuyButton.gameObject.SetActive(false);
        cUpgradeButton.gameObject.SetActive(false);
        cCancelButton.gameObject.SetActive(false);
        cOkButton.gameObject.SetActive(false);
        chanceColorPanel[0].SetActive(false);
        chanceColorPanel[1].SetActive(false);
        chanceColorPanel[2].SetActive(false);
        chanceColorPanel[3].SetActive(false);
    }

    /// <summary>
    /// roll is false from the roll until the landing is resolved, which blocks a second roll in the
    /// same turn. No roll is allowed once one player remains.
    /// </summary>
    public void diceRolling()//public method diceRolling()
    {
        if (roll && totalPlayer > 1)//if condition
        {
            dice.diceRoll(arr);//calling diceRoll function with passing integer array variable
            roll = false;//making roll to false
            rolled = true;//making rolled to true
            print(count++);
            StartCoroutine(WaitAndCallback(2.0f));//staring WaitAndCallback coroutine
        }
    }

    private void playerMove()//method playerMove()
    {
        ran = false;
        // MoveTowards returns the target itself once it is within one step. That is why the exact
        // == comparisons below can succeed.
        players[playerIndex].transform.position = Vector3.MoveTowards(players[playerIndex].transform.position, tic[index[playerIndex]].transform.position, speed * Time.deltaTime);//Moves the player towards the specified target 
        // stepping is 1 only while a step is in progress. Clearing it makes the jump sound and the next
        // giveValue run once per tile, not on every FixedUpdate.
        if (tic[index[playerIndex]].transform.position == players[playerIndex].transform.position && stepping == 1)//if condition
        {
            if (ss.Music == true)
            {
                playerJumping.Play();
            }
            players[playerIndex].transform.localScale = size[playerIndex].transform.localScale;//setting localScale of player
            stepping = 0;//making stepping to 0
            // Advances to the following tile after a short pause. Once stepsLeft is 0, giveValue does
            // nothing and the piece stays.
            StartCoroutine(waitAndCallbackForPlayerJumping(0.1f));
        }
        if (players[playerIndex].transform.position.x == tic[index[playerIndex]].transform.position.x)//if condition
        {
            // Landing is resolved only when no steps remain (stepsLeft == 0) and oneTime is 1. oneTime
            // is reset to 0 at the end of this block, so a tile is resolved once per move.
            if (players[playerIndex].transform.position.y == tic[index[playerIndex]].transform.position.y && stepsLeft == 0 && oneTime == 1)//if condition
            {
                // Tiles 0, 8, 16 and 24 never get their panel raised; every other tile is
                // highlighted while the turn is resolved.
                if (index[playerIndex] != 0 && index[playerIndex] != 8 && index[playerIndex] != 16 && index[playerIndex] != 24)//if condition
                {
                    enableSpPanel(3);//calling enableSpPanel function
                }
                againRun = 0;//making againRun to 0
                int sharing = 0;//int variable
                int first = 0;//int variable
                int second = 0;//int variable
                // Spreads pieces that share a tile over that tile's four slot objects,
                // positionOfGameObject[tile * 4 + slot]. Example for tile 5: slots 20..23.
                // sharing counts how many other pieces were already found there, and first and
                // second are the first two of them.
                for (int j = 0; j < 4; j++)//for loop
                {
                    if (j == (playerIndex))
                    {
                        continue;
                    }
                    if (index[playerIndex] == index[j])//if condition
                    {
                        if (sharing == 0)//if condition
                        {
                            players[j].transform.position = positionOfGameObject[index[playerIndex] * 4 + 1].transform.position;//setting position of player
                            players[playerIndex].transform.position = positionOfGameObject[index[playerIndex] * 4 + 2].transform.position;//setting position of player
                            sharing++;//increment sharing by 1
                            first = j;//setting first to j
                        }
                        else if (sharing == 1)//else if condition
                        {
                            players[first].transform.position = positionOfGameObject[index[playerIndex] * 4 + 1].transform.position;//setting position of player
                            players[j].transform.position = positionOfGameObject[index[playerIndex] * 4 + 2].transform.position;//setting position of player
                            players[playerIndex].transform.position = positionOfGameObject[index[playerIndex] * 4 + 3].transform.position;//setting position of player
                            sharing++;//increment sharing by 1
                            second = j;//setting second to j
                        }
                        else if (sharing == 2)//else if condition
                        {
                            players[first].transform.position = positionOfGameObject[index[playerIndex] * 4].transform.position;//setting position of player
                            players[second].transform.position = positionOfGameObject[index[playerIndex] * 4 + 1].transform.position;//setting position of player
                            players[j].transform.position = positionOfGameObject[index[playerIndex] * 4 + 2].transform.position;//setting position of player
                            players[playerIndex].transform.position = positionOfGameObject[index[playerIndex] * 4 + 3].transform.position;//setting position of player
                        }
                    }
                }
                // Offers a purchase only if the tile is none of 0, 8, 16, 24, 6, 14, 18, 26, no
                // one has bought it (buyHome false), and the player can pay the home price.
                // Because tile 0 can never be bought, 0 can serve as the empty marker in
                // sellProperty.
                if (index[playerIndex] != 0 && index[playerIndex] != 8 && index[playerIndex] != 16 && index[playerIndex] != 24 && index[playerIndex] != 6 && index[playerIndex] != 14 && index[playerIndex] != 18 && index[playerIndex] != 26 && player1Property[playerIndex, index[playerIndex]] == -1 && buyHome[index[playerIndex]] == false && balance[playerIndex] >= valueOfHome[((index[playerIndex]))])//if condition
                {
                    db.changeOrderLayer(-1);//calling changeOrderLayer function
                    dice.hideDice();//calling hideDice function
                    dice1.hideDice();//calling hideDice function
                    rollButton.gameObject.SetActive(false);//enabling or disabling rollButton
                    phm.buyHome(index[playerIndex]);
                    if (ss.Music == true)
                    {
                        adsBUProperty.Play();
                    }
                    buyButton.gameObject.SetActive(true);//enabling or disabling buyButton
                    canButton.gameObject.SetActive(true);//enabling or disabling canButton
                    // A computer buys only while it holds more than 5000; otherwise it declines
                    // the offer after the same delay.
                    if (playerIndex == com1 || playerIndex == com2 || playerIndex == com3)
                    {
                        if (balance[playerIndex] > 5000)
                        {
                            cBuyButton.gameObject.SetActive(true);
                            cCancelButton.gameObject.SetActive(true);
                            StartCoroutine(WaitAndCallbackForCom1(1f));
                        }
                    }
                    if ((playerIndex == com1 || playerIndex == com2 || playerIndex == com3) && balance[playerIndex] <= 5000)
                    {
                        StartCoroutine(WaitAndCallbackForCom2(1f));
                    }
                }
                else if (player1Property[playerIndex, index[playerIndex]] != -1 && upgradeBuilding[index[playerIndex]] == false && index[playerIndex] != 2 && index[playerIndex] != 21 && balance[playerIndex] >= valueOfBuilding[index[playerIndex]])//else if condition
                {
                    db.changeOrderLayer(-1);//calling changeOrderLayer function
                    dice.hideDice();//calling hideDice function
                    dice1.hideDice();//calling hideDice function
                    pbm.upgradeBuilding(index[playerIndex]);
                    if (ss.Music == true)
                    {
                        adsBUProperty.Play();
                    }
                    upgradeButton.gameObject.SetActive(true);//enabling or disabling upgradeButton
                    canButton.gameObject.SetActive(true);//enabling or disabling canButton
                    rollButton.gameObject.SetActive(false);//enabling or disabling rollButton
                    if (playerIndex == com1 || playerIndex == com2 || playerIndex == com3)
                    {
                        if (balance[playerIndex] > 5000)
                        {
                            cUpgradeButton.gameObject.SetActive(true);
                            cCancelButton.gameObject.SetActive(true);
                            StartCoroutine(WaitAndCallbackForCom3(1.5f));
                        }
                    }
                    if ((playerIndex == com1 || playerIndex == com2 || playerIndex == com3) && balance[playerIndex] <= 5000)
                    {
                        StartCoroutine(WaitAndCallbackForCom2(1.5f));
                    }
                }
                else if (player1Property[playerIndex, index[playerIndex]] != -1 && upgradeBuilding[index[playerIndex]] == true && upgradeHotel[index[playerIndex]] == false && index[playerIndex] != 2 && index[playerIndex] != 21 && balance[playerIndex] >= valueOfHotel[index[playerIndex]])//else if condition
                {
                    db.changeOrderLayer(-1);//calling changeOrderLayer function
                    dice.hideDice();//calling hideDice function
                    dice1.hideDice();//calling hideDice function
                    phom.upgradeHotel(index[playerIndex]);
                    if (ss.Music == true)
                    {
                        adsBUProperty.Play();
                    }
                    upgradeButton.gameObject.SetActive(true);//enabling or disabling upgradeButton
                    canButton.gameObject.SetActive(true);//enabling or disabling canButton
                    rollButton.gameObject.SetActive(false);//enabling or disabling rollButton
                    if (playerIndex == com1 || playerIndex == com2 || playerIndex == com3)
                    {
                        if (balance[playerIndex] > 5000)
                        {
                            cUpgradeButton.gameObject.SetActive(true);
                            cCancelButton.gameObject.SetActive(true);
                            StartCoroutine(WaitAndCallbackForCom3(1.5f));
                        }
                    }
                    if ((playerIndex == com1 || playerIndex == com2 || playerIndex == com3) && balance[playerIndex] <= 5000)
                    {
                        StartCoroutine(WaitAndCallbackForCom2(1.5f));
                    }
                }
                else if (index[playerIndex] == 6 || index[playerIndex] == 18)//else if condition
                {
                    db.changeOrderLayer(-1);//calling changeOrderLayer function
                    dice.hideDice();//calling hideDice function
                    dice1.hideDice();//calling hideDice function
                    rollButton.gameObject.SetActive(false);//enabling or disabling rollButton
                    tbs.setHeading("CHANCE");//calling setHeading function
                    tbs.showTextBox();//calling showTextBox function
                    cardShown = true;
                    // The card is chosen by the dice sum, 2..12. Only the text is shown here;
                    // okButton applies the money, keyed on the same sums, so both tables must
                    // change together.
                    if (arr[0] + arr[1] == 2)//if condition
                    {
                        tbs.setContent("You get profit In Share Market Rs 2200.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 3)//else if condition
                    {
                        tbs.setContent("You earned interest on deposits Rs 2500.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 4)//else if condition
                    {
                        tbs.setContent("Collect Rs 1200 from bank.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 5)//else if condition
                    {
                        tbs.setContent("You won a competition prize Rs 1000.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 6)//else if condition
                    {
                        tbs.setContent("You have won jackpot of Rs 2000.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 7)//else if condition
                    {
                        tbs.setContent("Take Birthday Gift Rs 3000.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 8)//else if condition
                    {
                        tbs.setContent("Take Rs 1500 for house repairs.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 9)//else if condition
                    {
                        tbs.setContent("Go to Start and collect Rs 1100.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 10)//else if condition
                    {
                        tbs.setContent("Income Tax refunded Rs 500.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 11)//else if condition
                    {
                        tbs.setContent("Get Rs 5000 for best performance.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 12)//else if condition
                    {
                        tbs.setContent("You are lucky and get Rs 10000.");//calling setContent function
                    }
                    if (playerIndex == com1 || playerIndex == com2 || playerIndex == com3)
                    {
                        cOkButton.gameObject.SetActive(true);
                        StartCoroutine(WaitAndCallbackForCom4(1.5f));
                    }
                }
                else if (index[playerIndex] == 14 || index[playerIndex] == 26)//else if condition
                {
                    db.changeOrderLayer(-1);//calling changeOrderLayer function
                    dice.hideDice();//calling hideDice function
                    dice1.hideDice();//calling hideDice function
                    rollButton.gameObject.SetActive(false);//enabling or disabling rollButton
                    tbs.setHeading("LOST CHEST");//calling setHeading function
                    tbs.showTextBox();//calling showTextBox function
                    cardShown = true;
                    // Same sum-keyed scheme as the chance tiles, with amounts taken away in
                    // okButton. Sum 10 moves the piece to tile 8 instead.
                    if (arr[0] + arr[1] == 2)//if condition
                    {
                        tbs.setContent("Loss in shares Rs 2500.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 3)//else if condition
                    {
                        tbs.setContent("Medical Fees Rs 500.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 4)//else if condition
                    {
                        tbs.setContent("Fine for accident Rs 1000.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 5)//else if condition
                    {
                        tbs.setContent("Pay Insurance Premium Rs 1200.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 6)//else if condition
                    {
                        tbs.setContent("Loss on selling of stock Rs 1600.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 7)//else if condition
                    {
                        tbs.setContent("Pay for Marriage Celebrations Rs 2000.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 8)//else if condition
                    {
                        tbs.setContent("Donation for charity Rs 3000.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 9)//else if condition
                    {
                        tbs.setContent("Pay Rs 2200 Income Tax.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 10)//else if condition
                    {
                        tbs.setContent("Go to jail.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 11)//else if condition
                    {
                        tbs.setContent("Pay bank Rs 5000 for school building fund.");//calling setContent function
                    }
                    else if (arr[0] + arr[1] == 12)//else if condition
                    {
                        tbs.setContent("Pay Rs 10000 for properties repair.");//calling setContent function
                    }
                    if (playerIndex == com1 || playerIndex == com2 || playerIndex == com3)
                    {
                        cOkButton.gameObject.SetActive(true);
                        StartCoroutine(WaitAndCallbackForCom4(1.5f));
                    }
                }
                else if (index[playerIndex] == 8)//else if condition
                {
                    db.changeOrderLayer(-1);//calling changeOrderLayer function
                    dice.hideDice();//calling hideDice function
                    dice1.hideDice();//calling hideDice function
                    rollButton.gameObject.SetActive(false);//enabling or disabling rollButton
                    tbs.showTextBox();//calling showTextBox function
                    tbs.setHeading("Jail");//calling setHeading function
                    tbs.setContent("Pay Rs 500 fine for jail");//calling setContent function
                    // The jail fine is charged when the piece lands, not in okButton. Computers
                    // still see the OK delay before the turn moves on.
                    balance[playerIndex] = balance[playerIndex] - 500;//subracting value from balance
                    if (ss.Music == true)
                    {
                        RSCASH.Play();
                    }
                    textScript[playerIndex].printText(balance[playerIndex]);//calling printText function
                    if (playerIndex == com1 || playerIndex == com2 || playerIndex == com3)
                    {
                        cOkButton.gameObject.SetActive(true);
                        StartCoroutine(WaitAndCallbackForCom4(1.5f));
                    }
                }
                else if (buyHome[index[playerIndex]])//else if condition
                {
                    db.changeOrderLayer(-1);//calling changeOrderLayer function
                    dice.hideDice();//calling hideDice function
                    dice1.hideDice();//calling hideDice function
                    rollButton.gameObject.SetActive(false);//enabling or disabling rollButton
                    for (int i = 0; i < 4; i++)//for loop
                    {
                        if (playerIndex == i)
                        {
                            continue;
                        }
                        // Rent is owed to whichever other seat owns the tile. rent and
                        // playerRentPosition keep the debt until okButton settles it.
                        if (player1Property[i, index[playerIndex]] != -1)//if condition
                        {
                            tbs.setHeading("Message");//calling setHeading function
                            tbs.setContent("Pay Rs " + totalRent[index[playerIndex]] + " to " + t[i].text);//calling setContent function
                            tbs.showTextBox();//calling showTextBox function
                            tbs.showHidePaymentImage(true);//calling showHidePaymentImage method
                            rent = 1;//making rent to 1
                            playerRentPosition = i;//setting playerRentPosition to i
                            if (playerIndex == com1 || playerIndex == com2 || playerIndex == com3)
                            {
                                cOkButton.gameObject.SetActive(true);
                                StartCoroutine(WaitAndCallbackForCom4(1.5f));
                            }
                        }
                    }
                    // rent stays 0 when the bought tile belongs to the player who landed; then
                    // there is nothing to pay and the turn ends at once.
                    if (rent == 0) cancelButton();
                }
                else
                {
                    cancelButton();
                }
                // againRun is 0 here on every pass, since it is cleared at the top of this block.
                // Roll is re-enabled and oneTime is cleared so this landing is not handled again.
                if (againRun == 0)//if condition
                {
                    roll = true;//making roll to true
                    oneTime = 0;//making oneTime to 0
                    cdf.changeOrderInLayer(-1);
                    cdf1.changeOrderInLayer(-1);
                }
            }
        }
    }

    /// <summary>
    /// Sets the draw order of the panel under the current seat's tile: a positive value raises it,
    /// -1 hides it.
    /// </summary>
    private void enableSpPanel(int val)//private method enableSpPanel
    {
        panelSprite[index[playerIndex]].GetComponent<SpriteRenderer>().sortingOrder = val;//change sortingOrder of panelSprite
    }

    public void okButton()//public method okButton()
    {
        int pieceStays = 1;
        tbs.textBox.gameObject.SetActive(false);//setting game object
        cOkButton.gameObject.SetActive(false);//enabling or disabling cOkButton
        if (cardShown == true)//if condition
        {
            if (index[playerIndex] == 6 || index[playerIndex] == 18)//if condition
            {
                if (arr[0] + arr[1] == 2)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 2200;//adding value to balance
                }
                else if (arr[0] + arr[1] == 3)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 2500;//adding value to balance
                }
                else if (arr[0] + arr[1] == 4)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 1200;//adding value to balance
                }
                else if (arr[0] + arr[1] == 5)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 1000;//adding value to balance
                }
                else if (arr[0] + arr[1] == 6)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 2000;//adding value to balance
                }
                else if (arr[0] + arr[1] == 7)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 3000;//adding value to balance
                }
                else if (arr[0] + arr[1] == 8)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 1500;//adding value to balance
                }
                else if (arr[0] + arr[1] == 9)//if else
                {
                    enableSpPanel(-1);
                    index[playerIndex] = 0;//making index to 0
                    // Sum 9 sends the piece to tile 0. oneTime = 1 re-arms the landing check so
                    // the piece walks there and that tile is resolved on arrival. pieceStays = 0 keeps the
                    // turn from ending here.
                    balance[playerIndex] = balance[playerIndex] + 1100;//adding value to balance
                    oneTime = 1;//making oneTime to 1
                    pieceStays = 0;
                }
                else if (arr[0] + arr[1] == 10)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 500;//adding value to balance
                }
                else if (arr[0] + arr[1] == 11)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 5000;//adding value to balance
                }
                else if (arr[0] + arr[1] == 12)//if else
                {
                    balance[playerIndex] = balance[playerIndex] + 10000;//adding value to balance
                }
                if (ss.Music == true)
                {
                    RSCASH.Play();
                }
                textScript[playerIndex].printText(balance[playerIndex]);//calling printText function
            }
            else if (index[playerIndex] == 14 || index[playerIndex] == 26)//else if condition
            {
                if (arr[0] + arr[1] == 2)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 2500;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 3)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 500;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 4)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 1000;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 5)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 1200;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 6)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 1600;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 7)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 2000;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 8)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 3000;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 9)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 2200;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 10)//if else
                {
                    enableSpPanel(-1);
                    // Sum 10 sends the piece to tile 8, where the landing code charges the 500
                    // fine. pieceStays = 0 leaves the turn open until then.
                    index[playerIndex] = 8;//setting index to 8
                    againRun = 1;//making againRun to 1
                    oneTime = 1;//making oneTime to 1
                    pieceStays = 0;
                }
                else if (arr[0] + arr[1] == 11)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 5000;//subracting value from balance
                }
                else if (arr[0] + arr[1] == 12)//if else
                {
                    balance[playerIndex] = balance[playerIndex] - 10000;//subracting value from balance
                }
                if (ss.Music == true)
                {
                    // No cash sound when the card moves the piece instead of taking money.
                    if (pieceStays != 0)
                    {
                        RSCASH.Play();
                    }
                }
                textScript[playerIndex].printText(balance[playerIndex]);//calling printText function
            }
            cardShown = false;//making cardShown to false
        }
        if (rent == 1)//if condition
        {
            tbs.showHidePaymentImage(false);//calling showHidePaymentImage method
            // The owner is credited the full rent even when this pushes the payer below zero. The
            // checks below then deal with the debt.
            balance[playerRentPosition] = balance[playerRentPosition] + totalRent[index[playerIndex]];//adding value to balance
            balance[playerIndex] = balance[playerIndex] - totalRent[index[playerIndex]];//subracting value from balance
            if (ss.Music == true)
            {
                RSCASH.Play();
            }
            textScript[playerRentPosition].printText(balance[playerRentPosition]);//calling printText function
            textScript[playerIndex].printText(balance[playerIndex]);//calling printText function
            rent = 0;
        }
        // Negative balance with nothing left to sell puts the player out. A negative balance with
        // property instead opens the forced-sale panel below.
        if (balance[playerIndex] < 0 && countOfProperties[playerIndex] <= 0)
        {
            // winningPosition starts at the player count and counts down as players go out.
            // Example with 4 players: the first out shows "4 Pos" and the last seat left gets "1
            // Pos".
            textScript[playerIndex].printText(winningPosition + " Pos");
            winningPosition--;
            players[playerIndex].GetComponent<SpriteRenderer>().sortingOrder = -1;
            int o = playerIndex;
            int j;
            if (o == 0)
            {
                j = 3;
            }
            else
            {
                j = o - 1;
            }
            // Walks backwards around the ring, wrapping 0 to 3, to the nearest seat still in play.
            // That seat inherits the removed seat's successor. Example with all four in play and
            // seat 2 bankrupt: j = 1, so playersChance[1] becomes 3.
            while (j != o)
            {
                if (playersChance[j] >= 0)
                {
                    break;
                }
                if (j == 0)
                {
                    j = 4;
                }
                --j;
            }
            enableSpPanel(-1);
            index[playerIndex] = -1;
            playersChance[j] = playersChance[playerIndex];
            playersChance[playerIndex] = -1;
            // playerIndex is set to the predecessor because cancelButton, called at the end,
            // advances by one link. From the predecessor that step lands on the bankrupt seat's
            // former successor, so no one's turn is skipped.
            playerIndex = j;
            totalPlayer--;
        }
        int noForcedSale = 1;
        // Forced sale: the panel's cancel button is disabled and movement stops until the balance
        // is no longer negative. A computer seat sells automatically after 1 s.
        if(balance[playerIndex] < 0 && countOfProperties[playerIndex] > 0)
        {
            pm[playerIndex].enableDisableCancelButton(false);//calling enableDisableCancelButton() method
            pm[playerIndex].panelEnable();//calling panelEnable() method
            close = true;
            gameStart = false;//disabling game
            if(playerIndex == com1 || playerIndex == com2 || playerIndex == com3)
            {
                StartCoroutine(WaitAndCallbackForCom5(1f));
            }
            noForcedSale = 0;
        }
        // The turn ends here only if no card moved the piece (pieceStays) and no forced sale is
        // pending (noForcedSale).
        if (pieceStays == 1 && noForcedSale == 1)
        {
            cancelButton();
        }
    }

    private void giveValue()//private method giveValue
    {
        // Takes one step of a move. Tiles run 0..31 and wrap from 31 to 0, so the board has 32
        // tiles.
        if (stepsLeft > 0)//if condition
        {
            if (index[playerIndex] < 31)//if condition
            {
                index[playerIndex]++;//increment index by 1
            }
            else if (index[playerIndex] == 31)//info for index value started again
            {
                index[playerIndex] = 0;//making index to 0
            }
            players[playerIndex].transform.localScale = scal[playerIndex].transform.localScale;//setting transform of localScale
            stepsLeft--;//decrement stepsLeft by 1
            stepping = 1;//making stepping to 1
        }
    }

    public void cancelButton()//public method cancelButton()
    {
        close = false;
        db.changeOrderLayer(2);//calling changeorderLayer method
        dice.showDice();//calling showDice method
        dice1.showDice();//calling showDice method
        phm.changeOrderlayer(-1);//calling changeOrderlayer properHome
        pbm.changeOrderlayer(-1);//calling changeOrderlayer properbuidling
        phom.changeOrderlayer(-1);//calling changeOrderlayer properHotel
        upgradeButton.gameObject.SetActive(false);//enabling or disabling upgradeButton
        buyButton.gameObject.SetActive(false);//enabling or disabling buyButton
        canButton.gameObject.SetActive(false);//enabling or disabling canButton
        rollButton.gameObject.SetActive(true);//enabling or disabling rollButton
        cBuyButton.gameObject.SetActive(false);
        cUpgradeButton.gameObject.SetActive(false);
        cCancelButton.gameObject.SetActive(false);
        cOkButton.gameObject.SetActive(false);
        chanceColorPanel[0].SetActive(false);
        chanceColorPanel[1].SetActive(false);
        chanceColorPanel[2].SetActive(false);
        chanceColorPanel[3].SetActive(false);
        // Passes the turn to the next seat in the ring and stops movement until the next roll.
        if (playerIndex == 0)
        {
            playerIndex = playersChance[0];
            chanceColorPanel[playerIndex].SetActive(true);
            gameStart = false;//disabling game
        }
        else if (playerIndex == 1)//else if condition
        {
            playerIndex = playersChance[1];
            chanceColorPanel[playerIndex].SetActive(true);
            gameStart = false;//disabling game
        }
        else if (playerIndex == 2)//else if condition
        {
            playerIndex = playersChance[2];
            chanceColorPanel[playerIndex].SetActive(true);
            gameStart = false;//disabling game
        }
        else if (playerIndex == 3)//else if condition
        {
            playerIndex = playersChance[3];
            chanceColorPanel[playerIndex].SetActive(true);
            gameStart = false;//disabling game
        }
        com = true;
        // With one seat left, the first seat still linked in the ring is the winner. It is given
        // the last finishing position and the trophy is shown.
        if (totalPlayer == 1)
        {
            int k;
            for (k = 0; k < 4; k++)
            {
                if (playersChance[k] > -1)
                {
                    break;
                }
            }
            textScript[k].printText(winningPosition + " Pos");
            winningPosition--;
            players[playerIndex].GetComponent<SpriteRenderer>().sortingOrder = -1;
            rollButton.gameObject.SetActive(false);
            trophy.gameObject.SetActive(true);
            trophyBurstBackground.SetActive(true);
            WINNING.Play();
            dice.anim1.gameObject.SetActive(false);
            dice.anim2.gameObject.SetActive(false);
            gameStart = false;//disabling game

        }
    }

    public void buyProperty()//public method buyProperty()
    {
        balance[playerIndex] = balance[playerIndex] - valueOfHome[index[playerIndex]];//subracting value from balance
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        // Ownership is recorded as the tile number itself; -1 means not owned by this seat.
        player1Property[playerIndex, index[playerIndex]] = index[playerIndex];//setting players own property
        textScript[playerIndex].printText(balance[playerIndex]);//calling printText function
        totalRent[index[playerIndex]] = homeRent[index[playerIndex]];//setting toatlRent value
        // gotoSellProperty reads index[playerIndex] and valueOfHome, so it must run while the
        // player still stands on the bought tile.
        gotoSellProperty();
        home[index[playerIndex]].sortingOrder = 2;
        home[index[playerIndex]].sprite = home4color[playerIndex];
        buyHome[index[playerIndex]] = true;//setting value in buyHome[]  
        countOfProperties[playerIndex]++;//increment countOfProperties
        cancelButton();
    }

    public void gotoSellProperty()//public method gotoSellProperty()
    {
        int j;
        // Uses the first free slot (value 0) of the seat's 24 sale slots; j is also the row used
        // on the sale panel.
        for (j = 0; j < 24; j++)//for loop
        {
            if (sellProperty[playerIndex, j] == 0)//if condition
            {
                sellProperty[playerIndex, j] = index[playerIndex];//setting values in sell property array
                break;//break is used to compare all values upto that value
            }
        }
        // The refund on sale is half of each price paid. Example: a home costing 4000 adds 2000, a
        // later building costing 6000 adds 3000, for a refund of 5000.
        sellingValueOfProperty[playerIndex, index[playerIndex]] += valueOfHome[index[playerIndex]] / 2;//setting values in sellingValueOfProperty array
        string value = sellingValueOfProperty[playerIndex, index[playerIndex]].ToString();//converting int to string
        st[playerIndex].setSellPropertyName(j, propertyName[index[playerIndex]]);//calling setSellPropertyName function
        st[playerIndex].setSellPropertyMoney(j, value);//calling setSellPropertyMoney function
    }

    public void upgradeProperty()//public method upgradeProperty()
    {
        // Each call raises the tile by exactly one level, home to building to hotel. Rent is
        // replaced by the new level's rent, not added to it.
        if (upgradeBuilding[index[playerIndex]] == false)//if condition
        {
            balance[playerIndex] = balance[playerIndex] - valueOfBuilding[index[playerIndex]];//subracting value from balance
            if (ss.Music == true)
            {
                RSCASH.Play();
            }
            totalRent[index[playerIndex]] = buildingRent[index[playerIndex]];//setting toatlRent value
            textScript[playerIndex].printText(balance[playerIndex]);//calling printText function
            sellingValueOfProperty[playerIndex, index[playerIndex]] = sellingValueOfProperty[playerIndex, index[playerIndex]] + valueOfBuilding[index[playerIndex]] / 2;//setting values in sellingValueOfProperty array
            string value = sellingValueOfProperty[playerIndex, index[playerIndex]].ToString();//converting int to string
            // Finds the sale slot holding this tile so the panel shows the new refund.
            for (int i = 0; i < 24; i++)//for loop
            {
                if (sellProperty[playerIndex, i] == index[playerIndex])//if condition
                {
                    st[playerIndex].setSellPropertyMoney(i, value);//calling setSellPropertyMoney function
                }
            }
            upgradeBuilding[index[playerIndex]] = true;//setting upgradeBuilding to true
            home[index[playerIndex]].sortingOrder = 0;
            building[index[playerIndex]].sortingOrder = 2;
            building[index[playerIndex]].sprite = building4color[playerIndex];
            cancelButton();//calling cancelButton()
        }
        else if (upgradeHotel[index[playerIndex]] == false && upgradeBuilding[index[playerIndex]] == true)//else if conditon
        {
            balance[playerIndex] = balance[playerIndex] - valueOfHotel[index[playerIndex]];//subracting value from balance
            if (ss.Music == true)
            {
                RSCASH.Play();
            }
            totalRent[index[playerIndex]] = hotelRent[index[playerIndex]];//setting toatlRent value
            textScript[playerIndex].printText(balance[playerIndex]);//calling printText function
            sellingValueOfProperty[playerIndex, index[playerIndex]] = sellingValueOfProperty[playerIndex, index[playerIndex]] + valueOfHotel[index[playerIndex]] / 2;//setting values in sellingValueOfProperty array
            string value = sellingValueOfProperty[playerIndex, index[playerIndex]].ToString();//converting int to string
            for (int i = 0; i < 24; i++)//for loop
            {
                if (sellProperty[playerIndex, i] == index[playerIndex])//if condition
                {
                    st[playerIndex].setSellPropertyMoney(i, value);//calling setSellPropertyMoney function
                }
            }
            upgradeHotel[index[playerIndex]] = true;//setting upgradeHotel to true
            building[index[playerIndex]].sortingOrder = 0;
            hotel[index[playerIndex]].sortingOrder = 2;
            hotel[index[playerIndex]].sprite = hotel4color[playerIndex];
            cancelButton();//calling cancelButton()
        }
    }
    /// <summary>
    /// Sells the property in sale slot sellPropertyIndex of seat 0. The argument is a slot index,
    /// not a tile index. The tile becomes unowned at every level, the accumulated refund is paid,
    /// and the slot is freed.
    /// </summary>
    public void sellPlayerProperty0(int sellPropertyIndex)//public method sellPlayerProperty0(int sellPropertyIndex)
    {
        print(sellPropertyIndex + " :");
        int i = 0;
        player1Property[i, sellProperty[i, sellPropertyIndex]] = -1;//setting player1Property value
        buyHome[sellProperty[i, sellPropertyIndex]] = false;//setting buyHome to false
        upgradeBuilding[sellProperty[i, sellPropertyIndex]] = upgradeHotel[sellProperty[i, sellPropertyIndex]] = false;//setting value in upgradeBuilding and upgradeHotel
        balance[i] += sellingValueOfProperty[i, sellProperty[i, sellPropertyIndex]];//increment balance
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        textScript[i].printText(balance[i]);//calling printText function
        hotel[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        building[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        home[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        sellingValueOfProperty[i, sellProperty[i, sellPropertyIndex]] = 0;
        st[i].setEmpty(sellPropertyIndex);//calling setEmpty function
        sellProperty[i, sellPropertyIndex] = 0;
        countOfProperties[i]--;
        // If this sale clears a forced-sale debt, the panel closes and the turn passes on.
        if (balance[i] >= 0 && close == true)
        {
            pm[i].panelDisable();//calling panelDisable() method
            pm[i].enableDisableCancelButton(true);//calling enableDisableCancelButton() method
            close = false;//setting false
            cancelButton();
        }
        if (balance[i] < 0 && countOfProperties[i] <= 0)
        {
            textScript[i].printText(winningPosition + " Pos");
            winningPosition--;
            pm[i].panelDisable();
            players[i].GetComponent<SpriteRenderer>().sortingOrder = -1;
            int k;
            // Seat 0's predecessor is searched from 3 down to 1. k stops at 0 only if no other
            // seat is linked.
            k = 3;
            while (k > 0)
            {
                if (playersChance[k] >= 0)
                {
                    break;
                }
                --k;
            }
            enableSpPanel(-1);
            playersChance[k] = playersChance[i];
            playersChance[i] = -1;
            playerIndex = k;
            totalPlayer--;
            index[i] = -1;
            cancelButton();
        }
    }
    /// <summary>
    /// Same as sellPlayerProperty0 for seat 1; the predecessor search starts at seat 0 and wraps to
    /// 3.
    /// </summary>
    public void sellPlayerProperty1(int sellPropertyIndex)//public method sellPlayerProperty1(int sellPropertyIndex)
    {
        print(sellPropertyIndex + " :");
        int i = 1;
        player1Property[i, sellProperty[i, sellPropertyIndex]] = -1;//setting player1Property value
        buyHome[sellProperty[i, sellPropertyIndex]] = false;//setting buyHome to false
        upgradeBuilding[sellProperty[i, sellPropertyIndex]] = upgradeHotel[sellProperty[i, sellPropertyIndex]] = false;//setting value in upgradeBuilding and upgradeHotel
        balance[i] += sellingValueOfProperty[i, sellProperty[i, sellPropertyIndex]];//increment balance
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        textScript[i].printText(balance[i]);//calling printText function
        hotel[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        building[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        home[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        sellingValueOfProperty[i, sellProperty[i, sellPropertyIndex]] = 0;
        st[i].setEmpty(sellPropertyIndex);//calling setEmpty()
        sellProperty[i, sellPropertyIndex] = 0;
        countOfProperties[i]--;
        if (balance[i] >= 0 && close == true)
        {
            pm[i].panelDisable();//calling panelDisable() method
            pm[i].enableDisableCancelButton(true);//calling enableDisableCancelButton() method
            close = false;//setting false
            cancelButton();
        }
        if (balance[i] < 0 && countOfProperties[i] <= 0)
        {
            textScript[i].printText(winningPosition + " Pos");
            winningPosition--;
            pm[i].panelDisable();
            players[i].GetComponent<SpriteRenderer>().sortingOrder = -1;
            int k;
            k = 0;
            while (k != i)
            {
                if (playersChance[k] >= 0)
                {
                    break;
                }
                if (k == 0)
                {
                    k = 4;
                }
                --k;
            }
            enableSpPanel(-1);
            playersChance[k] = playersChance[i];
            playersChance[i] = -1;
            playerIndex = k;
            totalPlayer--;
            index[i] = -1;
            cancelButton();
        }
    }
    /// <summary>
    /// Same as sellPlayerProperty0 for seat 2; the predecessor search starts at seat 1.
    /// </summary>
    public void sellPlayerProperty2(int sellPropertyIndex)//public method sellPlayerProperty2(int sellPropertyIndex)
    {
        print(sellPropertyIndex + " :");
        int i = 2;
        player1Property[i, sellProperty[i, sellPropertyIndex]] = -1;//setting player1Property value
        buyHome[sellProperty[i, sellPropertyIndex]] = false;//setting buyHome to false
        upgradeBuilding[sellProperty[i, sellPropertyIndex]] = upgradeHotel[sellProperty[i, sellPropertyIndex]] = false;//setting value in upgradeBuilding and upgradeHotel
        balance[i] += sellingValueOfProperty[i, sellProperty[i, sellPropertyIndex]];//increment balance
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        textScript[i].printText(balance[i]);//calling printText function
        hotel[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        building[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        home[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        sellingValueOfProperty[i, sellProperty[i, sellPropertyIndex]] = 0;
        st[i].setEmpty(sellPropertyIndex);//calling setEmpty()
        sellProperty[i, sellPropertyIndex] = 0;
        countOfProperties[i]--;
        if (balance[i] >= 0 && close == true)
        {
            pm[i].panelDisable();//calling panelDisable() method
            pm[i].enableDisableCancelButton(true);//calling enableDisableCancelButton() method
            close = false;//setting false
            cancelButton();
        }
        if (balance[i] < 0 && countOfProperties[i] <= 0)
        {
            textScript[i].printText(winningPosition + " Pos");
            winningPosition--;
            pm[i].panelDisable();
            players[i].GetComponent<SpriteRenderer>().sortingOrder = -1;
            int k;
            k = 1;
            while (k != i)
            {
                if (playersChance[k] >= 0)
                {
                    break;
                }
                if (k == 0)
                {
                    k = 4;
                }
                --k;
            }
            enableSpPanel(-1);
            playersChance[k] = playersChance[i];
            playersChance[i] = -1;
            playerIndex = k;
            totalPlayer--;
            index[i] = -1;
            cancelButton();
        }
    }
    /// <summary>
    /// Same as sellPlayerProperty0 for seat 3; the predecessor search starts at seat 2.
    /// </summary>
    public void sellPlayerProperty3(int sellPropertyIndex)//public method sellPlayerProperty3(int sellPropertyIndex)
    {
        print(sellPropertyIndex + " :");
        int i = 3;
        player1Property[i, sellProperty[i, sellPropertyIndex]] = -1;//setting player1Property value
        buyHome[sellProperty[i, sellPropertyIndex]] = false;//setting buyHome to false
        upgradeBuilding[sellProperty[i, sellPropertyIndex]] = upgradeHotel[sellProperty[i, sellPropertyIndex]] = false;//setting value in upgradeBuilding and upgradeHotel
        balance[i] += sellingValueOfProperty[i, sellProperty[i, sellPropertyIndex]];//increment balance
        if (ss.Music == true)
        {
            RSCASH.Play();
        }
        textScript[i].printText(balance[i]);//calling printText function
        hotel[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        building[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        home[sellProperty[i, sellPropertyIndex]].sortingOrder = -1;
        sellingValueOfProperty[i, sellProperty[i, sellPropertyIndex]] = 0;
        st[i].setEmpty(sellPropertyIndex);//calling setEmpty()
        sellProperty[i, sellPropertyIndex] = 0;
        countOfProperties[i]--;
        if (balance[i] >= 0 && close == true)
        {
            pm[i].panelDisable();//calling panelDisable() method
            pm[i].enableDisableCancelButton(true);//calling enableDisableCancelButton() method
            close = false;//setting false
            cancelButton();
        }
        if (balance[i] < 0 && countOfProperties[i] <= 0)
        {
            textScript[i].printText(winningPosition + " Pos");
            winningPosition--;
            pm[i].panelDisable();
            players[i].GetComponent<SpriteRenderer>().sortingOrder = -1;
            int k = 2;
            while (k != i)
            {
                if (playersChance[k] >= 0)
                {
                    break;
                }
                if (k == 0)
                {
                    k = 4;
                }
                --k;
            }
            enableSpPanel(-1);
            playersChance[k] = playersChance[i];
            playersChance[i] = -1;
            playerIndex = k;
            totalPlayer--;
            index[i] = -1;
            cancelButton();
        }
    }

    /// <summary>
    /// Runs in scaled time, so the move starts only after the dice animation. stepsLeft gets the dice
    /// total as the number of steps.
    /// </summary>
    IEnumerator WaitAndCallback(float waitTime)//IEnumerator method WaitAndCallback()
    {
        ran = true;
        yield return new WaitForSeconds(waitTime);//loading a delay
        rolled = false;//setting false
        stepsLeft = arr[0] + arr[1];//setting values in stepsLeft
        oneTime = 1;//setting 1
        // Lowers the highlight of the tile being left; corner tiles were never raised.
        if (index[playerIndex] != 0 && index[playerIndex] != 8 && index[playerIndex] != 16 && index[playerIndex] != 24)//if condition
        {
            enableSpPanel(-1);//calling enableSpPanel function
        }
        giveValue();//calling giveValue() function
        // Movement starts only if no sale panel is open, bb1.activated is 0 and re.ree is false;
        // otherwise the roll waits.
        if (pm[0].setAct == false && pm[1].setAct == false && pm[2].setAct == false && pm[3].setAct == false && bb1.activated==0 && re.ree==false)
        {
            gameStart = true;//enabling game
        }
    }
    /// <summary>
    /// The computer coroutines wait in real time, so they still fire while Time.timeScale is
    /// changed.
    /// </summary>
    IEnumerator WaitAndCallbackForCom(float waitTime)//IEnumerator method WaitAndCallbackForCom()
    {
        yield return new WaitForSecondsRealtime(waitTime);//loading a delay
        diceRolling();
    }
    IEnumerator WaitAndCallbackForCom1(float waitTime)//IEnumerator method WaitAndCallbackForCom1()
    {
        yield return new WaitForSecondsRealtime(waitTime);//loading a delay
        buyProperty();
    }
    IEnumerator WaitAndCallbackForCom2(float waitTime)//IEnumerator method WaitAndCallbackForCom2()
    {
        yield return new WaitForSecondsRealtime(waitTime);//loading a delay
        cancelButton();
    }
    IEnumerator WaitAndCallbackForCom3(float waitTime)//IEnumerator method WaitAndCallbackForCom3()
    {
        yield return new WaitForSecondsRealtime(waitTime);//loading a delay
        upgradeProperty();
    }
    IEnumerator WaitAndCallbackForCom4(float waitTime)//IEnumerator method WaitAndCallbackForCom4()
    {
        yield return new WaitForSecondsRealtime(waitTime);//loading a delay
        okButton();
    }

    /// <summary>
    /// Sells a random owned slot, then repeats while the same seat is still playing, in debt and
    /// owns property. When the seat goes out, playerIndex changes and the loop stops.
    /// </summary>
    IEnumerator WaitAndCallbackForCom5(float waitTime)//IEnumerator method WaitAndCallbackForCom5()
    {
        yield return new WaitForSecondsRealtime(waitTime);//loading a delay
        int j = 0;
        int seat = playerIndex;
        do
        {
            int[] filledSlots = new int[24];
            j = 0;
            for (int i = 0; i < 24; i++)
            {
                if (sellProperty[playerIndex, i] > 0)
                {
                    filledSlots[j++] = i;
                }
            }
            print(playerIndex);
            print(j);
            // The integer Random.Range excludes j, so the pick is always one of the j filled slots.
            j = filledSlots[UnityEngine.Random.Range(0, j)];
            if (playerIndex == 0)
            {
                sellPlayerProperty0(j);
            }
            else if (playerIndex == 1)
            {
                sellPlayerProperty1(j);
            }
            else if (playerIndex == 2)
            {
                sellPlayerProperty2(j);
            }
            else if (playerIndex == 3)
            {
                sellPlayerProperty3(j);
            }
        } while (seat == playerIndex && balance[playerIndex] < 0 && countOfProperties[playerIndex] > 0);
        gameStart = true;
    }

    IEnumerator waitAndCallbackForPlayerJumping(float WaitTime){
        yield return new WaitForSecondsRealtime(WaitTime);//loading a delay
        giveValue();
    }
}
