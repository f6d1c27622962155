/*
 * Runs the main menu of a four-sport bat-and-ball game. On first run it seeds PlayerPrefs, and
 * after that it keeps the Daimonds balance, scores, language, sound state and ball choices in
 * PlayerPrefs while it switches panels between mode select, the per-sport screen, settings, store
 * and pause. ModetoAfterMode has to run before Play, Tosettings, ToStore, Pause or Resume, because
 * ModeValue (1 cricket, 2 baseball, 3 tennis, 4 table tennis) decides which objects they touch;
 * with ModeValue 0 their sport branches do nothing. MyDaimonds holds the balance in memory, and
 * CashAdjust writes it back after every change. Start reads the prefs, applies language and sound,
 * adds the last round's "Score" to the balance and refreshes all four stores. Each sport's store
 * repeats one pattern with its own key prefix, color array, material and lock lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;


/// <summary>
/// Almost all public fields are scene references assigned in the Inspector, and no method checks
/// them for null before use. An unassigned panel, text or array therefore throws as soon as a
/// method that uses it runs.
/// </summary>
public class UIController : MonoBehaviour
{
    public static bool LoginBool;
    public GameObject QuitPanel;
    public GameObject ModePanel;
    public AudioSource audioSourceCamera;
    public AudioClip ButtonSound;
    public GameObject AfterModePanel;
    public GameObject CricketMode, BaseBallMode, TennisMode, Tabletennismode;
    /// <summary>
    /// Sport chosen in ModetoAfterMode: 1 cricket, 2 baseball, 3 tennis, 4 table tennis. It is 0
    /// until a sport is picked, and every sport branch in this class ignores values outside 1 to 4.
    /// </summary>
    int ModeValue;
    /// <summary>
    /// Balance loaded from the "Daimonds" pref in Start. Every change to it is followed by
    /// CashAdjust, which keeps the pref and the on-screen label equal to this value.
    /// </summary>
    int MyDaimonds;
    public Text daimondplace;
    /// <summary>
    /// Current language index from 0 to 6, stored under "Lang". It picks the string array in
    /// LanguageFucn and the on or off word in SoundFunc.
    /// </summary>
    int LangValue;
    /// <summary>
    /// Objects indexed by LangTextValue. LanguageFucn activates only the entry at that index and
    /// deactivates all the others.
    /// </summary>
    public GameObject[] Langtexts;
    /// <summary>
    /// Always LangValue + 1, wrapped to 0 after 6, so it points at the next language in the cycle.
    /// For example, LangValue 6 gives 0 and LangValue 2 gives 3.
    /// </summary>
    int LangTextValue;
    public GameObject SettingPanel;
    /// <summary>
    /// True means sound is on. The "Sound" pref stores the opposite (0 for on, 1 for off), and
    /// AudioListener.pause is kept at !soundbool.
    /// </summary>
    bool soundbool;
    public Text Soundtextplace;
    public GameObject StorePanel;
    public GameObject CricketStore, BaseBallStore, TennisStore, tableTennisStore;
    /// <summary>
    /// Filled from prefs in ShiftScoreValues. MainBestScorePlace shows "BestScore", and each sport
    /// has a best label (CBScore, BBScore, TBScore, TTBScore) and a last label (CLScore, BLScore,
    /// TLScore, TTLScore).
    /// </summary>
    public Text MainBestScorePlace, CBestScorePlace, CLastScorePlace, BBestScorePlace, BLastScorePlace, TBestScorePlace, TLastScorePlace, TTBestScorePlace, TTLastScorePlace;
    //THES ARE GOING TO DE SWITCHED ON AND OFF BETWEEN PANELS
    public GameObject CricketBat, CricketBall, BasebAllBat, BaseBall, TennisRacket, TennisBall, TabletennisRack, TTennisball;
    /// <summary>
    /// One manager per sport. Play calls Play on the manager that matches ModeValue, and
    /// ModetoAfterMode hands the chosen one to adobj through mmobj.
    /// </summary>
    public MyManager Cricketmanager, BaseballManager, tennismanager, ttmanager;
    public GameObject CGamePanel, BGamePanel, TGamePanel, TTGamePanel;
    public GameObject SliderC, SliderB, SliderT, SliderTT;
    /// <summary>
    /// Its value field is set to ModeValue whenever a sport is chosen and reset to 0 when the
    /// player goes back to mode select.
    /// </summary>
    public triggerDetect gameoverObj;
    /// <summary>
    /// Indexed by the stored zero-based selection (CBC, BBC, TBC, TTBC), or by the clicked ball
    /// number minus one. Each array needs an entry for every ball its store offers, or the lookup
    /// throws IndexOutOfRangeException.
    /// </summary>
    public Color[] CricketBallColorsRange, BaseBallColorsRange, TennisBallColorsRange, TableTennisBallColorsRange;
    /// <summary>
    /// Material whose color is set whenever a ball is selected or restored. Because it is a
    /// material asset, the new color shows on every renderer that uses it.
    /// </summary>
    public Material Cballmat, Bballmat, Tballmat, TTballmat;
    /// <summary>
    /// Parallel per-sport lists. Entry i of a LOCKS array is hidden and entry i of the matching
    /// OPEN array is shown once the key prefix + (i + 1) reads 1. The LOCKS entries are also scaled
    /// to mark the selected ball.
    /// </summary>
    public GameObject[] CBLOCKS, BBLOCKS, TBLOCKS, TTBLOCKS, CBOPEN, BBOPEN, TBOPEN, TTBOPEN;
    public Text[] TranslationTexts;
    /// <summary>
    /// Each array is read by position alongside TranslationTexts, so every language needs at least
    /// TranslationTexts.Length strings, in the same order. LangValue 0 to 6 maps to English, china,
    /// French, Spanish, German, Russian, Japan.
    /// </summary>
    public string[] English, china, French, Spanish, German, Russian, Japan;
    public GoogleMobileAdsDemoScript adobj;
    public GameObject PausePanel, RateButton, webbtn, facebtn, adnot;
    float TempBalldrag;
    /// <summary>
    /// Counts Pause calls. The pause interstitial is requested only on the call that brings the
    /// count to exactly 2.
    /// </summary>
    public int pauseVal;
    public GameObject RewardImage;
    /// <summary>
    /// Moved only in Start, and only on screens 1500 pixels or wider.
    /// </summary>
    public Transform rightbar, leftbar, rrightbar, lleftbar;
    /// <summary>
    /// Manager of the sport last chosen in ModetoAfterMode. It is passed to adobj at the end of
    /// that method.
    /// </summary>
    MyManager mmobj;
    /// <summary>
    /// Static, so the value outlives scene reloads and returns to true only when the process starts
    /// again.
    /// </summary>
    static bool once = true;
    void Awake()
    {
        // "Score" is zeroed only on the first load of the app session. After a round, Home's
        // reload keeps the score that gameplay wrote, and the ShiftScoreValues call in Start adds
        // it to the diamond total.
        if (once)
        {
            PlayerPrefs.SetInt("Score", 0);
            once = false;
        }
    }
    // Use this for initialization
    void Start()
    {
        //PLAYER PREFS 
        if (PlayerPrefs.GetInt("FT") == 0)
        {
            // GetInt returns 0 for a missing key, so "FT" is 0 only on a fresh install or after
            // prefs are cleared. This block seeds every pref the menu reads.
            PlayerPrefs.SetInt("Daimonds", 0);
            PlayerPrefs.SetInt("Sound", 0);
            PlayerPrefs.SetInt("BestScore", 0);

            //Cricket BEST SCORE and LAST GAME SCORE 
            PlayerPrefs.SetInt("CBScore", 0);
            PlayerPrefs.SetInt("CLScore", 0);

            //BASEBALL BEST SCORE and LAST GAME SCORE 
            PlayerPrefs.SetInt("BBScore", 0);
            PlayerPrefs.SetInt("BLScore", 0);

            //TENNIS BEST SCORE and LAST GAME SCORE 
            PlayerPrefs.SetInt("TBScore", 0);
            PlayerPrefs.SetInt("TLScore", 0);

            //TABLE TENNIS BEST SCORE and LAST GAME SCORE 
            PlayerPrefs.SetInt("TTBScore", 0);
            PlayerPrefs.SetInt("TTLScore", 0);

            //CRICKET STORE for all balls with current selected ball 1
            PlayerPrefs.SetInt("c1", 1);
            PlayerPrefs.SetInt("c2", 0);
            PlayerPrefs.SetInt("c3", 0);
            PlayerPrefs.SetInt("c4", 0);
            PlayerPrefs.SetInt("c5", 0);
            PlayerPrefs.SetInt("c6", 0);
            PlayerPrefs.SetInt("c7", 0);
            PlayerPrefs.SetInt("c8", 0);
            PlayerPrefs.SetInt("c9", 0);

            //BASEBALL STORE for all balls with current selected ball 1
            PlayerPrefs.SetInt("b1", 1);
            PlayerPrefs.SetInt("b2", 0);
            PlayerPrefs.SetInt("b3", 0);
            PlayerPrefs.SetInt("b4", 0);
            PlayerPrefs.SetInt("b5", 0);
            PlayerPrefs.SetInt("b6", 0);
            PlayerPrefs.SetInt("b7", 0);
            PlayerPrefs.SetInt("b8", 0);
            PlayerPrefs.SetInt("b9", 0);

            //TENNIS STORE for all balls with current selected ball 1
            PlayerPrefs.SetInt("t1", 1);
            PlayerPrefs.SetInt("t2", 0);
            PlayerPrefs.SetInt("t3", 0);
            PlayerPrefs.SetInt("t4", 0);
            PlayerPrefs.SetInt("t5", 0);
            PlayerPrefs.SetInt("t6", 0);
            PlayerPrefs.SetInt("t7", 0);
            PlayerPrefs.SetInt("t8", 0);
            PlayerPrefs.SetInt("t9", 0);

            //TABLE TENNIS STORE for all balls with current selected ball 1
            PlayerPrefs.SetInt("tt1", 1);
            PlayerPrefs.SetInt("tt2", 0);
            PlayerPrefs.SetInt("tt3", 0);
            PlayerPrefs.SetInt("tt4", 0);
            PlayerPrefs.SetInt("tt5", 0);
            PlayerPrefs.SetInt("tt6", 0);
            PlayerPrefs.SetInt("tt7", 0);
            PlayerPrefs.SetInt("tt8", 0);
            PlayerPrefs.SetInt("tt9", 0);

            // Selected-ball indices are zero-based, so 0 here selects ball 1, the ball seeded as
            // owned above. The StartCheck methods read these indices back as value - 1.
            PlayerPrefs.SetInt("CBC", 0);
            PlayerPrefs.SetInt("BBC", 0);
            PlayerPrefs.SetInt("TBC", 0);
            PlayerPrefs.SetInt("TTBC", 0);
            // Written last, so the seeding block runs once per install and never again unless
            // prefs are cleared.
            PlayerPrefs.SetInt("FT", 1);
        }

        // Best fit, with the maximum size pinned to the size set in the editor, lets longer
        // translations shrink to fit but never draw larger than designed.
        for (int n = 0; n < TranslationTexts.Length; n++)
        {
            TranslationTexts[n].resizeTextForBestFit = true;
            TranslationTexts[n].resizeTextMaxSize = TranslationTexts[n].fontSize;
        }
        // CashAdjust right after loading writes the key back and fills the label. A missing key
        // reads as 0.
        MyDaimonds = PlayerPrefs.GetInt("Daimonds");
        CashAdjust();
        LangValue = PlayerPrefs.GetInt("Lang");
        // Same wrap rule as languageButtonClick: a stored "Lang" of 3 gives label index 4, and 6
        // gives 0.
        LangTextValue = LangValue + 1;
        if (LangTextValue > 6)
        {
            LangTextValue = 0;
        }
        // Needs LangValue and LangTextValue set first. The sound label below also reads LangValue,
        // so language setup has to come before SoundFunc.
        LanguageFucn();

        // A stored "Sound" of 0 means sound on and 1 means off. The pref is inverted relative to
        // soundbool, and the audio listener is paused to match it.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            soundbool = true;
        }
        else
        {
            soundbool = false;
        }
        AudioListener.pause = !soundbool;
        // Called after LanguageFucn so the on or off word comes out in the stored language.
        SoundFunc();
        // Same best-fit rule as the translation texts: the label can shrink for long words but not
        // grow past its set size.
        Soundtextplace.resizeTextForBestFit = true;
        Soundtextplace.resizeTextMaxSize = Soundtextplace.fontSize;

        //CALLING SHFIT SCORE 
        ShiftScoreValues();

        // Only the local z position and local y rotation of the four bar transforms change, to
        // fixed values. Every other axis keeps its scene value.
        if (Screen.width >= 1500)
        {
            var position = rightbar.transform.localPosition;
            position.z = 0.747f;
            rightbar.transform.localPosition = position;

            var position2 = leftbar.transform.localPosition;
            position2.z = -0.779f;
            leftbar.transform.localPosition = position2;

            var rotation = rrightbar.transform.localEulerAngles;
            rotation.y = 23.92f;
            rrightbar.transform.localEulerAngles = rotation;

            var rotation1 = lleftbar.transform.localEulerAngles;
            rotation1.y = -22.86f;
            lleftbar.transform.localEulerAngles = rotation1;

            var position3 = rrightbar.transform.localPosition;
            position3.z = 0.433f;
            rrightbar.transform.localPosition = position3;

            var position4 = lleftbar.transform.localPosition;
            position4.z = -0.47f;
            lleftbar.transform.localPosition = position4;

        }

        //if we install a new version 
        BaseBallStartCheck();
        // Each check reapplies its stored ball color and unlock state. The four touch separate
        // keys, materials and objects, so their order does not matter.
        CricketBallStartCheck();
        tennisBallStartCheck();
        TTBallStartCheck();
    }
    public void ShowLeaderBoardBtn_Click()
    {

    }
    /// <summary>
    /// Rebuilds cricket store state from prefs. The stored "CBC" index picks the material color and
    /// the enlarged entry, and each ball whose "c" + number key is 1 is shown unlocked. Balls whose
    /// key is 0 are not re-locked here, so they keep the lock state they already have in the scene.
    /// </summary>
    void CricketBallStartCheck()
    {
        //CRICKET BALL SELECTION IF NEW USER INSTALLS
        int value = PlayerPrefs.GetInt("CBC") + 1;
        // value is one-based. A stored CBC of 2 gives value 3, color index 2 and the third entry
        // enlarged.
        Cballmat.color = CricketBallColorsRange[value - 1];
        // One-based to match the key names c1 to c9. A key beyond those seeded reads 0 through
        // GetInt's default, so that entry stays locked.
        for (int i = 1; i <= CBLOCKS.Length; i++)
        {
            if (PlayerPrefs.GetInt("c" + i) == 1)
            {
                CBLOCKS[i - 1].SetActive(false);
                CBOPEN[i - 1].SetActive(true);
            }
        }

        // Only the selected entry gets scale 1.1 on all axes. Every other entry is reset to 1,
        // which clears a highlight left by an earlier selection.
        for (int i = 0; i < CBLOCKS.Length; i++)
        {
            if (i == value - 1)
            {

                // Vector3 is a struct, so the scale has to be copied, edited and assigned back.
                // Changing the copy alone would not move anything.
                Vector3 x = CBLOCKS[i].GetComponentInParent<Transform>().localScale;
                x.x = 1.1f;
                x.z = 1.1f;
                x.y = 1.1f;
                CBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
            }
            else
            {
                Vector3 x = CBLOCKS[i].GetComponentInParent<Transform>().localScale;
                x.x = 1f;
                x.z = 1f;
                x.y = 1f;
                CBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
            }
        }
        ////////////////////////////////////////////////  END   /////////////////////////////////////////////////////////
    }
    /// <summary>
    /// Same steps as CricketBallStartCheck for baseball, using "BBC", the "b" keys,
    /// BaseBallColorsRange, Bballmat and the BB lock lists.
    /// </summary>
    void BaseBallStartCheck()
    {
        //BASE BALL BALL SELECTION IF NEW USER INSTALLS
        int value = PlayerPrefs.GetInt("BBC") + 1;
        Bballmat.color = BaseBallColorsRange[value - 1];
        for (int i = 1; i <= BBLOCKS.Length; i++)
        {
            if (PlayerPrefs.GetInt("b" + i) == 1)
            {
                BBLOCKS[i - 1].SetActive(false);
                BBOPEN[i - 1].SetActive(true);
            }
        }

        for (int i = 0; i < BBLOCKS.Length; i++)
        {
            if (i == value - 1)
            {

                Vector3 x = BBLOCKS[i].GetComponentInParent<Transform>().localScale;
                x.x = 1.1f;
                x.z = 1.1f;
                x.y = 1.1f;
                BBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
            }
            else
            {
                Vector3 x = BBLOCKS[i].GetComponentInParent<Transform>().localScale;
                x.x = 1f;
                x.z = 1f;
                x.y = 1f;
                BBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
            }
        }
        ////////////////////////////////////////////////  END   /////////////////////////////////////////////////////////
    }
    /// <summary>
    /// Same steps as CricketBallStartCheck for tennis, using "TBC", the "t" keys,
    /// TennisBallColorsRange, Tballmat and the TB lock lists.
    /// </summary>
    void tennisBallStartCheck()
    {
        //TENNIS BALL SELECTION IF NEW USER INSTALLS
        int value = PlayerPrefs.GetInt("TBC") + 1;
        Tballmat.color = TennisBallColorsRange[value - 1];
        for (int i = 1; i <= TBLOCKS.Length; i++)
        {
            if (PlayerPrefs.GetInt("t" + i) == 1)
            {
                TBLOCKS[i - 1].SetActive(false);
                TBOPEN[i - 1].SetActive(true);
            }
        }

        for (int i = 0; i < TBLOCKS.Length; i++)
        {
            if (i == value - 1)
            {

                Vector3 x = TBLOCKS[i].GetComponentInParent<Transform>().localScale;
                x.x = 1.1f;
                x.z = 1.1f;
                x.y = 1.1f;
                TBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
            }
            else
            {
                Vector3 x = TBLOCKS[i].GetComponentInParent<Transform>().localScale;
                x.x = 1f;
                x.z = 1f;
                x.y = 1f;
                TBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
            }
        }
        ////////////////////////////////////////////////  END   /////////////////////////////////////////////////////////
    }
    /// <summary>
    /// Same steps as CricketBallStartCheck for table tennis, using "TTBC", the "tt" keys,
    /// TableTennisBallColorsRange, TTballmat and the TT lock lists.
    /// </summary>
    void TTBallStartCheck()
    {
        //tableTennis BALL SELECTION IF NEW USER INSTALLS
        int value = PlayerPrefs.GetInt("TTBC") + 1;
        TTballmat.color = TableTennisBallColorsRange[value - 1];
        for (int i = 1; i <= TTBLOCKS.Length; i++)
        {
            if (PlayerPrefs.GetInt("tt" + i) == 1)
            {
                TTBLOCKS[i - 1].SetActive(false);
                TTBOPEN[i - 1].SetActive(true);
            }
        }

        for (int i = 0; i < TTBLOCKS.Length; i++)
        {
            if (i == value - 1)
            {

                Vector3 x = TTBLOCKS[i].GetComponentInParent<Transform>().localScale;
                x.x = 1.1f;
                x.z = 1.1f;
                x.y = 1.1f;
                TTBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
            }
            else
            {
                Vector3 x = TTBLOCKS[i].GetComponentInParent<Transform>().localScale;
                x.x = 1f;
                x.z = 1f;
                x.y = 1f;
                TTBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
            }
        }
        ////////////////////////////////////////////////  END   /////////////////////////////////////////////////////////
    }
    /// <summary>
    /// Click handler for a cricket store entry. The selected object's name must be its one-based
    /// ball number, because the name is appended to "c" as the ownership key and parsed with
    /// Int32.Parse, which throws FormatException for a non-numeric name. An unowned ball costs 200
    /// and is bought and selected only if the balance covers it; otherwise nothing changes.
    /// Example: balance 350 and button "3" unowned gives c3 = 1, CBC = 2, color index 2 and a
    /// balance of 150.
    /// </summary>
    public void CricketBallbuy()
    {
        // A key of 0, whether stored or missing, means not owned. A key of 1 takes the free
        // reselect branch below.
        if (PlayerPrefs.GetInt("c" + EventSystem.current.currentSelectedGameObject.name) == 0)
        {
            // Uses >=, so a balance of exactly 200 is enough and leaves 0.
            if (MyDaimonds >= 200)
            {
                ////STORE THE NEW BUYED SKIN
                PlayerPrefs.SetInt("c" + EventSystem.current.currentSelectedGameObject.name, 1);
                //CURRENT SELECTED BALL GETTING FROM CLICK
                int value = System.Int32.Parse(EventSystem.current.currentSelectedGameObject.name);
                //PUTS THAT MATERIAL 
                Cballmat.color = CricketBallColorsRange[value - 1];
                //CURRENT SELECTED BALL TO PLAYER PREFS TO USE WHEN GAME PLAYS
                PlayerPrefs.SetInt("CBC", value - 1);
                //FOR SWITCHON THINGS
                CBLOCKS[value - 1].SetActive(false);
                // Only the bought entry is unlocked here. Other locks keep their current state.
                CBOPEN[value - 1].SetActive(true);

                for (int i = 0; i < CBLOCKS.Length; i++)
                {
                    if (i == value - 1)
                    {

                        Vector3 x = CBLOCKS[i].GetComponentInParent<Transform>().localScale;
                        x.x = 1.1f;
                        x.z = 1.1f;
                        x.y = 1.1f;
                        CBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                    }
                    else
                    {
                        Vector3 x = CBLOCKS[i].GetComponentInParent<Transform>().localScale;
                        x.x = 1f;
                        x.z = 1f;
                        x.y = 1f;
                        CBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                    }
                }

                // Deducted only after the ownership and selection prefs are written. CashAdjust
                // then saves the new balance and updates the label.
                MyDaimonds = MyDaimonds - 200;
                CashAdjust();

                // The event carries the balance after the purchase.
                Analytics.CustomEvent("CBallBuy", new Dictionary<string, object>
                {
                    { "Daimonds",MyDaimonds }
                });
            }
        }
        else
        {
            // The ball is already owned, so it is only reselected. The balance and the lock and
            // open objects are not touched.
            int value = System.Int32.Parse(EventSystem.current.currentSelectedGameObject.name);
            Cballmat.color = CricketBallColorsRange[value - 1];
            PlayerPrefs.SetInt("CBC", value - 1);

            for (int i = 0; i < CBLOCKS.Length; i++)
            {
                if (i == value - 1)
                {

                    Vector3 x = CBLOCKS[i].GetComponentInParent<Transform>().localScale;
                    x.x = 1.1f;
                    x.z = 1.1f;
                    x.y = 1.1f;
                    CBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                }
                else
                {
                    Vector3 x = CBLOCKS[i].GetComponentInParent<Transform>().localScale;
                    x.x = 1f;
                    x.z = 1f;
                    x.y = 1f;
                    CBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                }
            }
        }
    }

    /// <summary>
    /// Baseball version of CricketBallbuy: "b" + button name as the ownership key, "BBC" for the
    /// selection, the same 200 price, and the same need for a numeric button name.
    /// </summary>
    public void BaseBallbuy()
    {
        if (PlayerPrefs.GetInt("b" + EventSystem.current.currentSelectedGameObject.name) == 0)
        {
            // Exactly 200 is enough. With less, the click does nothing and shows no message.
            if (MyDaimonds >= 200)
            {
                ////STORE THE NEW BUYED SKIN
                PlayerPrefs.SetInt("b" + EventSystem.current.currentSelectedGameObject.name, 1);
                //CURRENT SELECTED BALL GETTING FROM CLICK
                int value = System.Int32.Parse(EventSystem.current.currentSelectedGameObject.name);
                //PUTS THAT MATERIAL 
                Bballmat.color = BaseBallColorsRange[value - 1];
                //CURRENT SELECTED BALL TO PLAYER PREFS TO USE WHEN GAME PLAYS
                PlayerPrefs.SetInt("BBC", value - 1);
                //FOR SWITCHON THINGS
                BBLOCKS[value - 1].SetActive(false);
                BBOPEN[value - 1].SetActive(true);

                for (int i = 0; i < BBLOCKS.Length; i++)
                {
                    if (i == value - 1)
                    {

                        Vector3 x = BBLOCKS[i].GetComponentInParent<Transform>().localScale;
                        x.x = 1.1f;
                        x.z = 1.1f;
                        x.y = 1.1f;
                        BBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                    }
                    else
                    {
                        Vector3 x = BBLOCKS[i].GetComponentInParent<Transform>().localScale;
                        x.x = 1f;
                        x.z = 1f;
                        x.y = 1f;
                        BBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                    }
                }

                // Charged after the prefs for ownership and selection are set, then saved by
                // CashAdjust.
                MyDaimonds = MyDaimonds - 200;
                CashAdjust();

                Analytics.CustomEvent("BBallBuy", new Dictionary<string, object>
                {
                    {"Daimonds",MyDaimonds}
                });
            }
        }
        else
        {
            // Owned ball: free reselect that only changes the color, "BBC" and the highlight.
            int value = System.Int32.Parse(EventSystem.current.currentSelectedGameObject.name);
            Bballmat.color = BaseBallColorsRange[value - 1];
            PlayerPrefs.SetInt("BBC", value - 1);

            for (int i = 0; i < BBLOCKS.Length; i++)
            {
                if (i == value - 1)
                {

                    Vector3 x = BBLOCKS[i].GetComponentInParent<Transform>().localScale;
                    x.x = 1.1f;
                    x.z = 1.1f;
                    x.y = 1.1f;
                    BBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                }
                else
                {
                    Vector3 x = BBLOCKS[i].GetComponentInParent<Transform>().localScale;
                    x.x = 1f;
                    x.z = 1f;
                    x.y = 1f;
                    BBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                }
            }
        }
    }

    /// <summary>
    /// Tennis version of CricketBallbuy: "t" + button name as the ownership key, "TBC" for the
    /// selection, a price of 200, and a numeric button name required.
    /// </summary>
    public void tennisBallbuy()
    {
        if (PlayerPrefs.GetInt("t" + EventSystem.current.currentSelectedGameObject.name) == 0)
        {
            if (MyDaimonds >= 200)
            {
                ////STORE THE NEW BUYED SKIN
                PlayerPrefs.SetInt("t" + EventSystem.current.currentSelectedGameObject.name, 1);
                //CURRENT SELECTED BALL GETTING FROM CLICK
                int value = System.Int32.Parse(EventSystem.current.currentSelectedGameObject.name);
                //PUTS THAT MATERIAL 
                Tballmat.color = TennisBallColorsRange[value - 1];
                //CURRENT SELECTED BALL TO PLAYER PREFS TO USE WHEN GAME PLAYS
                PlayerPrefs.SetInt("TBC", value - 1);
                //FOR SWITCHON THINGS
                TBLOCKS[value - 1].SetActive(false);
                TBOPEN[value - 1].SetActive(true);

                for (int i = 0; i < TBLOCKS.Length; i++)
                {
                    if (i == value - 1)
                    {

                        Vector3 x = TBLOCKS[i].GetComponentInParent<Transform>().localScale;
                        x.x = 1.1f;
                        x.z = 1.1f;
                        x.y = 1.1f;
                        TBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                    }
                    else
                    {
                        Vector3 x = TBLOCKS[i].GetComponentInParent<Transform>().localScale;
                        x.x = 1f;
                        x.z = 1f;
                        x.y = 1f;
                        TBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                    }
                }

                // Balance drops by 200 only in the buy branch. Reselecting an owned ball is free.
                MyDaimonds = MyDaimonds - 200;
                CashAdjust();

                Analytics.CustomEvent("TBallBuy", new Dictionary<string, object>
                {
                    {"Daimonds",MyDaimonds}
                });
            }
        }
        else
        {
            // Owned ball: free reselect that sets the color, "TBC" and the highlight.
            int value = System.Int32.Parse(EventSystem.current.currentSelectedGameObject.name);
            Tballmat.color = TennisBallColorsRange[value - 1];
            PlayerPrefs.SetInt("TBC", value - 1);

            for (int i = 0; i < TBLOCKS.Length; i++)
            {
                if (i == value - 1)
                {

                    Vector3 x = TBLOCKS[i].GetComponentInParent<Transform>().localScale;
                    x.x = 1.1f;
                    x.z = 1.1f;
                    x.y = 1.1f;
                    TBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                }
                else
                {
                    Vector3 x = TBLOCKS[i].GetComponentInParent<Transform>().localScale;
                    x.x = 1f;
                    x.z = 1f;
                    x.y = 1f;
                    TBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                }
            }
        }
    }

    /// <summary>
    /// Table tennis version of CricketBallbuy: "tt" + button name as the ownership key, "TTBC" for
    /// the selection, a price of 200, and a numeric button name required.
    /// </summary>
    public void TTBallbuy()
    {
        if (PlayerPrefs.GetInt("tt" + EventSystem.current.currentSelectedGameObject.name) == 0)
        {
            if (MyDaimonds >= 200)
            {
                ////STORE THE NEW BUYED SKIN
                PlayerPrefs.SetInt("tt" + EventSystem.current.currentSelectedGameObject.name, 1);
                //CURRENT SELECTED BALL GETTING FROM CLICK
                int value = System.Int32.Parse(EventSystem.current.currentSelectedGameObject.name);
                //PUTS THAT MATERIAL 
                TTballmat.color = TableTennisBallColorsRange[value - 1];
                //CURRENT SELECTED BALL TO PLAYER PREFS TO USE WHEN GAME PLAYS
                PlayerPrefs.SetInt("TTBC", value - 1);
                //FOR SWITCHON THINGS
                TTBLOCKS[value - 1].SetActive(false);
                TTBOPEN[value - 1].SetActive(true);

                for (int i = 0; i < TTBLOCKS.Length; i++)
                {
                    if (i == value - 1)
                    {

                        Vector3 x = TTBLOCKS[i].GetComponentInParent<Transform>().localScale;
                        x.x = 1.1f;
                        x.z = 1.1f;
                        x.y = 1.1f;
                        TTBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                    }
                    else
                    {
                        Vector3 x = TTBLOCKS[i].GetComponentInParent<Transform>().localScale;
                        x.x = 1f;
                        x.z = 1f;
                        x.y = 1f;
                        TTBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                    }
                }

                // Same charge and save order as the other sports.
                MyDaimonds = MyDaimonds - 200;
                CashAdjust();

                Analytics.CustomEvent("TTBallBuy", new Dictionary<string, object>
                {
                    {"Daimonds",MyDaimonds}
                });
            }
        }
        else
        {
            // Owned ball: free reselect that sets the color, "TTBC" and the highlight.
            int value = System.Int32.Parse(EventSystem.current.currentSelectedGameObject.name);
            TTballmat.color = TableTennisBallColorsRange[value - 1];
            PlayerPrefs.SetInt("TTBC", value - 1);

            for (int i = 0; i < TTBLOCKS.Length; i++)
            {
                if (i == value - 1)
                {

                    Vector3 x = TTBLOCKS[i].GetComponentInParent<Transform>().localScale;
                    x.x = 1.1f;
                    x.z = 1.1f;
                    x.y = 1.1f;
                    TTBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                }
                else
                {
                    Vector3 x = TTBLOCKS[i].GetComponentInParent<Transform>().localScale;
                    x.x = 1f;
                    x.z = 1f;
                    x.y = 1f;
                    TTBLOCKS[i].GetComponentInParent<Transform>().localScale = x;
                }
            }
        }
    }
    ////////////////////////////////////  END COLOR CHANGE  /////////////////////////////////////
    //GAME PLAY
    public void Play()
    {
        // Starts a round for the sport set in ModetoAfterMode. It shows that sport's bat, ball and
        // game panel, hides its mode screen, then calls its manager's Play. With ModeValue 0, only
        // AfterModePanel is hidden.
        AfterModePanel.SetActive(false);
        if (ModeValue == 1)
        {

            CricketBat.SetActive(true);
            CricketBall.SetActive(true);

            CricketMode.SetActive(false);

            CGamePanel.SetActive(true);

            //Start the game running the gamemanagerscript
            Cricketmanager.Play();
        }
        else if (ModeValue == 2)
        {

            BasebAllBat.SetActive(true);
            BaseBall.SetActive(true);

            BaseBallMode.SetActive(false);

            BGamePanel.SetActive(true);

            //Start the game running the gamemanagerscript
            BaseballManager.Play();
        }
        else if (ModeValue == 3)
        {


            TennisRacket.SetActive(true);
            TennisBall.SetActive(true);

            TennisMode.SetActive(false);

            TGamePanel.SetActive(true);

            //Start the game running the gamemanagerscript
            tennismanager.Play();
        }
        else if (ModeValue == 4)
        {

            TabletennisRack.SetActive(true);
            TTennisball.SetActive(true);

            Tabletennismode.SetActive(false);

            TTGamePanel.SetActive(true);

            //Start the game running the gamemanagerscript
            ttmanager.Play();
        }
    }
    /// <summary>
    /// Adds the last round's "Score" pref to the balance, fills every score label from prefs, sends
    /// one bucketed analytics event, then zeroes "Score" so a later call cannot add the same round
    /// twice. Example: Score 37 with a balance of 120 gives 157 and a Score40 event.
    /// </summary>
    public void ShiftScoreValues()
    {
        // Has to run before the SetInt at the end, which clears the value read here.
        MyDaimonds = MyDaimonds + PlayerPrefs.GetInt("Score");
        int score = PlayerPrefs.GetInt("Score");
        CashAdjust();

        MainBestScorePlace.text = PlayerPrefs.GetInt("BestScore").ToString();

       
        CBestScorePlace.text = PlayerPrefs.GetInt("CBScore").ToString();

        
        CLastScorePlace.text = PlayerPrefs.GetInt("CLScore").ToString();
       

       
        BBestScorePlace.text = PlayerPrefs.GetInt("BBScore").ToString();

       
        BLastScorePlace.text = PlayerPrefs.GetInt("BLScore").ToString();
        

        
        TBestScorePlace.text = PlayerPrefs.GetInt("TBScore").ToString();
       
       
        TLastScorePlace.text = PlayerPrefs.GetInt("TLScore").ToString();
        

        
        TTBestScorePlace.text = PlayerPrefs.GetInt("TTBScore").ToString();
        
       
        TTLastScorePlace.text = PlayerPrefs.GetInt("TTLScore").ToString();

        // Buckets are lower-exclusive and upper-inclusive, so 10 goes to Score10 and 150 to
        // Score150. A score of 0 or above 200 sends no event.
        if(score <= 10 && score > 0)
        {
            Analytics.CustomEvent("Score10", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 10 && score <= 20)
        {
            Analytics.CustomEvent("Score20", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 20 && score <= 30)
        {
            Analytics.CustomEvent("Score30", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 30 && score <= 40)
        {
            Analytics.CustomEvent("Score40", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 40 && score <= 50)
        {
            Analytics.CustomEvent("Score50", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 50 && score <= 60)
        {
            Analytics.CustomEvent("Score60", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 60 && score <= 70)
        {
            Analytics.CustomEvent("Score70", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 70 && score <= 80)
        {
            Analytics.CustomEvent("Score80", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 80 && score <= 90)
        {
            Analytics.CustomEvent("Score90", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 90 && score <= 100)
        {
            Analytics.CustomEvent("Score100", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 100 && score <= 150)
        {
            Analytics.CustomEvent("Score150", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        else if (score > 150 && score <= 200)
        {
            Analytics.CustomEvent("Score200", new Dictionary<string, object>
            {
                {"Score",score}
            });
        }
        PlayerPrefs.SetInt("Score", 0);
    }
    // theese are all general level things 
    public void SoundFuncClicked()
    {
        // Toggles sound. The pref, AudioListener.pause and the label all follow the new value of
        // soundbool. The click sound is requested before the toggle.
        ButtonclickSoundFunc();
        soundbool = !soundbool;
        if (soundbool)
        {
            // Pref written inverted, 0 for on and 1 for off, matching how Start reads it.
            PlayerPrefs.SetInt("Sound", 0);
            AudioListener.pause = false;
        }
        else if (!soundbool)
        {
            PlayerPrefs.SetInt("Sound", 1);
            AudioListener.pause = true;
        }
        SoundFunc();

    }
    /// <summary>
    /// Puts the on or off word for the current LangValue into Soundtextplace. A LangValue outside 0
    /// to 6 leaves the text as it was.
    /// </summary>
    public void SoundFunc()
    {
        if (soundbool)
        {
            if (LangValue == 0)
            {
                Soundtextplace.text = "on";
            }
            else if (LangValue == 1)
            {
                Soundtextplace.text = "上";
            }
            else if (LangValue == 2)
            {
                Soundtextplace.text = "Sur";
            }
            else if (LangValue == 3)
            {
                Soundtextplace.text = "En";
            }
            else if (LangValue == 4)
            {
                Soundtextplace.text = "Auf";
            }
            else if (LangValue == 5)
            {
                Soundtextplace.text = "На";
            }
            else if (LangValue == 6)
            {
                Soundtextplace.text = "に";
            }
        }
        else if (!soundbool)
        {
            if (LangValue == 0)
            {
                Soundtextplace.text = "off";
            }
            else if (LangValue == 1)
            {
                Soundtextplace.text = "离";
            }
            else if (LangValue == 2)
            {
                Soundtextplace.text = "de";
            }
            else if (LangValue == 3)
            {
                Soundtextplace.text = "apagado";
            }
            else if (LangValue == 4)
            {
                Soundtextplace.text = "aus";
            }
            else if (LangValue == 5)
            {
                Soundtextplace.text = "от";
            }
            else if (LangValue == 6)
            {
                Soundtextplace.text = "オフ";
            }
        }
    }
    /// <summary>
    /// Moves to the next language, wrapping 6 back to 0, saves it under "Lang" and reapplies the
    /// texts. Example: LangValue 6 becomes 0 (English), and LangTextValue becomes 1.
    /// </summary>
    public void languageButtonClick()
    {
        ButtonclickSoundFunc();
        LangValue++;
        if (LangValue > 6)
        {
            LangValue = 0;
        }
        PlayerPrefs.SetInt("Lang", LangValue);
        LangTextValue = LangValue + 1;
        if (LangTextValue > 6)
        {
            LangTextValue = 0;
        }
        LanguageFucn();
    }
    public void LanguageFucn()
    {
        // Activates only the entry at LangTextValue. If LangTextValue is not below
        // Langtexts.Length, every entry ends up hidden.
        for (int n = 0; n < Langtexts.Length; n++)
        {
            if (LangTextValue == n)
            {
                Langtexts[n].SetActive(true);
            }
            else
            {
                Langtexts[n].SetActive(false);
            }
        }

        //TRANSLATION ALL THE BELOW ARRAYS TRANSLATION TEXTS ALSO

        if (LangValue == 0)
        {

            // Index y ties each Text to the same position in every language array, so all seven
            // arrays have to keep one order.
            for (int y = 0; y < TranslationTexts.Length; y++)
            {
                TranslationTexts[y].text = English[y];

            }
        }
        else if (LangValue == 1)
        {

            for (int y = 0; y < TranslationTexts.Length; y++)
            {
                TranslationTexts[y].text = china[y];

            }
        }
        else if (LangValue == 2)
        {

            for (int y = 0; y < TranslationTexts.Length; y++)
            {
                TranslationTexts[y].text = French[y];

            }
        }
        else if (LangValue == 3)
        {

            for (int y = 0; y < TranslationTexts.Length; y++)
            {
                TranslationTexts[y].text = Spanish[y];

            }
        }
        else if (LangValue == 4)
        {

            for (int y = 0; y < TranslationTexts.Length; y++)
            {
                TranslationTexts[y].text = German[y];
            }
        }
        else if (LangValue == 5)
        {

            for (int y = 0; y < TranslationTexts.Length; y++)
            {
                TranslationTexts[y].text = Russian[y];

            }
        }
        else if (LangValue == 6)
        {

            for (int y = 0; y < TranslationTexts.Length; y++)
            {
                TranslationTexts[y].text = Japan[y];

            }
        }
    }

    /// <summary>
    /// The single write path for the balance: saves MyDaimonds under "Daimonds" and shows it on the
    /// label. Every method that changes the balance calls it afterwards.
    /// </summary>
    public void CashAdjust()
    {
        PlayerPrefs.SetInt("Daimonds", MyDaimonds);
        daimondplace.text = MyDaimonds.ToString();
    }
    void Update()
    {
    }
    /// <summary>
    /// PlayOneShot lets quick clicks overlap instead of cutting off the previous sound on the same
    /// AudioSource.
    /// </summary>
    public void ButtonclickSoundFunc()
    {
        audioSourceCamera.PlayOneShot(ButtonSound);
    }
    /// <summary>
    /// Requests an interstitial through adobj, then swaps the mode panel for the quit panel.
    /// </summary>
    public void ModetoQuit()
    {
        adobj.ShowInterstitial();
        ButtonclickSoundFunc();

        QuitPanel.SetActive(true);
        ModePanel.SetActive(false);
    }
    public void QuittoMode()
    {
        ButtonclickSoundFunc();
        QuitPanel.SetActive(false);
        ModePanel.SetActive(true);
    }
    /// <summary>
    /// Records the chosen sport (1 to 4) in ModeValue and gameoverObj.value, shows only that
    /// sport's screen, and points mmobj at its manager. The first visit to each sport sends a
    /// one-time analytics event. For any other value, ModeValue and gameoverObj.value still change,
    /// no panel changes, and mmobj keeps its previous manager.
    /// </summary>
    public void ModetoAfterMode(int whichmode)
    {
        ButtonclickSoundFunc();
        ModeValue = whichmode;
        gameoverObj.value = ModeValue;
        if (ModeValue == 1)
        {

            AfterModePanel.SetActive(true);
            ModePanel.SetActive(false);
            CricketMode.SetActive(true);
            BaseBallMode.SetActive(false);
            TennisMode.SetActive(false);
            Tabletennismode.SetActive(false);
            mmobj = Cricketmanager;

            // The flag reads 0 until set, so this event fires once per install.
            if (PlayerPrefs.GetInt("Cricketone") == 0)
            {
                Analytics.CustomEvent("CMode", new Dictionary<string, object>
                {
                    { "Daimonds",MyDaimonds }
                });

                PlayerPrefs.SetInt("Cricketone", 1);
            }

        }
        else if (ModeValue == 2)
        {
            AfterModePanel.SetActive(true);
            ModePanel.SetActive(false);
            CricketMode.SetActive(false);
            BaseBallMode.SetActive(true);
            TennisMode.SetActive(false);
            Tabletennismode.SetActive(false);
            mmobj = BaseballManager;
            if (PlayerPrefs.GetInt("baseballone") == 0)
            {
                Analytics.CustomEvent("BMode", new Dictionary<string, object>
                {
                    {"Daimonds",MyDaimonds}
                });

                PlayerPrefs.SetInt("baseballone", 1);
            }

        }
        else if (ModeValue == 3)
        {
            AfterModePanel.SetActive(true);
            ModePanel.SetActive(false);
            CricketMode.SetActive(false);
            BaseBallMode.SetActive(false);
            TennisMode.SetActive(true);
            Tabletennismode.SetActive(false);
            mmobj = tennismanager;
            if (PlayerPrefs.GetInt("tennisone") == 0)
            {
                Analytics.CustomEvent("TMode", new Dictionary<string, object>
                {
                    { "Daimonds",MyDaimonds }
                });

                PlayerPrefs.SetInt("tennisone", 1);
            }

        }
        else if (ModeValue == 4)
        {
            AfterModePanel.SetActive(true);
            ModePanel.SetActive(false);
            CricketMode.SetActive(false);
            BaseBallMode.SetActive(false);
            TennisMode.SetActive(false);
            Tabletennismode.SetActive(true);
            mmobj = ttmanager;
            if (PlayerPrefs.GetInt("Ttennisone") == 0)
            {
                Analytics.CustomEvent("TTMode", new Dictionary<string, object>
                {
                    { "Daimonds",MyDaimonds }
                });

                PlayerPrefs.SetInt("Ttennisone", 1);
            }

        }
        // Done after the branches, so adobj always receives the manager for the latest valid
        // selection.
        adobj.mmobj = mmobj;
        
    }
    /// <summary>
    /// Goes back to mode select and hides every sport screen. gameoverObj.value becomes 0, but
    /// ModeValue is left as it was until the next ModetoAfterMode.
    /// </summary>
    public void AftermodeToMode()
    {
        ButtonclickSoundFunc();
        AfterModePanel.SetActive(false);
        ModePanel.SetActive(true);
        CricketMode.SetActive(false);
        BaseBallMode.SetActive(false);
        TennisMode.SetActive(false);
        Tabletennismode.SetActive(false);
        gameoverObj.value = 0;

    }
    /// <summary>
    /// Hides the three link buttons and all sport screens, opens settings, and shows only the
    /// slider for the current sport. FromSettings undoes each step.
    /// </summary>
    public void Tosettings()
    {
        facebtn.SetActive(false);
        RateButton.SetActive(false);
        webbtn.SetActive(false);
        ButtonclickSoundFunc();
        CricketMode.SetActive(false  );
        BaseBallMode.SetActive(false);
        TennisMode.SetActive(false  );
        Tabletennismode.SetActive(false);
        SettingPanel.SetActive(true);
        if (ModeValue == 1)
        {
            SliderC.SetActive(true);
            
        }
        else if (ModeValue == 2)
        {
            SliderB.SetActive(true);
            
        }
        else if (ModeValue == 3)
        {
            SliderT.SetActive(true);
            
        }
        else if (ModeValue == 4)
        {
            SliderTT.SetActive(true);
            
        }

    }
    /// <summary>
    /// Hides all four sliders whichever one was shown, then restores the links and the current
    /// sport's screen.
    /// </summary>
    public void FromSettings()
    {
        facebtn.SetActive(true);
        RateButton.SetActive(true);
        webbtn.SetActive(true);
        ButtonclickSoundFunc();
        SettingPanel.SetActive(false);
        SliderC.SetActive(false);
        SliderB.SetActive(false);
        SliderT.SetActive(false);
        SliderTT.SetActive(false);

        if (ModeValue == 1)
        {
            CricketMode.SetActive(true);
        }
        else if (ModeValue == 2)
        {
            BaseBallMode.SetActive(true);
        }
        else if (ModeValue == 3)
        {
            TennisMode.SetActive(true);
        }
        else if (ModeValue == 4)
        {
            Tabletennismode.SetActive(true);
        }

    }
    /// <summary>
    /// Opens the store for the current sport and reruns its StartCheck, so locks, color and
    /// highlight match the prefs as they are now.
    /// </summary>
    public void ToStore()
    {
        facebtn.SetActive(false);
        RateButton.SetActive(false);
        webbtn.SetActive(false);
        ButtonclickSoundFunc();
        CricketMode.SetActive(false  );
        BaseBallMode.SetActive(false);
        TennisMode.SetActive(false  );
        Tabletennismode.SetActive(false);
        StorePanel.SetActive(true);
        if (ModeValue == 1)
        {
            CricketStore.SetActive(true);
            CricketBallStartCheck();
        }
        else if (ModeValue == 2)
        {
            BaseBallStore.SetActive(true);
            BaseBallStartCheck();
        }
        else if (ModeValue == 3)
        {
            TennisStore.SetActive(true);
            tennisBallStartCheck();
        }
        else if (ModeValue == 4)
        {
            tableTennisStore.SetActive(true);
            TTBallStartCheck();
        }
    }
    /// <summary>
    /// Mirror of ToStore: closes every sport store, then restores the link buttons and the current
    /// sport's screen.
    /// </summary>
    public void FromStore()
    {
        facebtn.SetActive(true);
        RateButton.SetActive(true);
        webbtn.SetActive(true);
        ButtonclickSoundFunc();
        StorePanel.SetActive(false);
        CricketStore.SetActive(false);
        BaseBallStore.SetActive(false);
        TennisStore.SetActive(false);
        tableTennisStore.SetActive(false);

        if (ModeValue == 1)
        {
            CricketMode.SetActive(true);
        }
        else if (ModeValue == 2)
        {
            BaseBallMode.SetActive(true);
        }
        else if (ModeValue == 3)
        {
            TennisMode.SetActive(true);
        }
        else if (ModeValue == 4)
        {
            Tabletennismode.SetActive(true);
        }

    }
    ////// SET WITH REWARD
    public void Plus50Reward()
    {
        // Adds 50, saves it through CashAdjust, and shows RewardImage. Invoke hides the image one
        // second later in scaled time.
        MyDaimonds = MyDaimonds + 50;

        CashAdjust();

        RewardImage.SetActive(true);
        Invoke("Rewardimageoff", 1f);
        Analytics.CustomEvent("plus50Reward", new Dictionary<string, object>
        {
            {"Daimonds",MyDaimonds}
        });
    }
    /// <summary>
    /// Called only by name from Invoke, so renaming it would stop the image from hiding without any
    /// compile error.
    /// </summary>
    void Rewardimageoff()
    {
        RewardImage.SetActive(false);
    }
    //IN APP
    public void InappFivek()
    {
        // Adds 5000 to the balance, saves it, and sets the "RemoveAds" pref to 1.
        MyDaimonds = MyDaimonds + 5000;
        CashAdjust();
        PlayerPrefs.SetInt("RemoveAds", 1);

    }
    /// <summary>
    /// Marks all nine balls of every sport as owned, sets "RemoveAds", then reruns the four
    /// StartChecks so every store shows unlocked at once. The selected balls and the balance are
    /// not changed.
    /// </summary>
    public void inappEverything()
    {
        PlayerPrefs.SetInt("c1", 1);
        PlayerPrefs.SetInt("c2", 1);
        PlayerPrefs.SetInt("c3", 1);
        PlayerPrefs.SetInt("c4", 1);
        PlayerPrefs.SetInt("c5", 1);
        PlayerPrefs.SetInt("c6", 1);
        PlayerPrefs.SetInt("c7", 1);
        PlayerPrefs.SetInt("c8", 1);
        PlayerPrefs.SetInt("c9", 1);

        //BASEBALL STORE for all balls with current selected ball 1
        PlayerPrefs.SetInt("b1", 1);
        PlayerPrefs.SetInt("b2", 1);
        PlayerPrefs.SetInt("b3", 1);
        PlayerPrefs.SetInt("b4", 1);
        PlayerPrefs.SetInt("b5", 1);
        PlayerPrefs.SetInt("b6", 1);
        PlayerPrefs.SetInt("b7", 1);
        PlayerPrefs.SetInt("b8", 1);
        PlayerPrefs.SetInt("b9", 1);

        //TENNIS STORE for all balls with current selected ball 1
        PlayerPrefs.SetInt("t1", 1);
        PlayerPrefs.SetInt("t2", 1);
        PlayerPrefs.SetInt("t3", 1);
        PlayerPrefs.SetInt("t4", 1);
        PlayerPrefs.SetInt("t5", 1);
        PlayerPrefs.SetInt("t6", 1);
        PlayerPrefs.SetInt("t7", 1);
        PlayerPrefs.SetInt("t8", 1);
        PlayerPrefs.SetInt("t9", 1);

        //TABLE TENNIS STORE for all balls with current selected ball 1
        PlayerPrefs.SetInt("tt1", 1);
        PlayerPrefs.SetInt("tt2", 1);
        PlayerPrefs.SetInt("tt3", 1);
        PlayerPrefs.SetInt("tt4", 1);
        PlayerPrefs.SetInt("tt5", 1);
        PlayerPrefs.SetInt("tt6", 1);
        PlayerPrefs.SetInt("tt7", 1);
        PlayerPrefs.SetInt("tt8", 1);
        PlayerPrefs.SetInt("tt9", 1);

        PlayerPrefs.SetInt("RemoveAds", 1);
        CricketBallStartCheck();
        tennisBallStartCheck();
        TTBallStartCheck();
        BaseBallStartCheck();
    }
    //GAME PAUSE THINGS
    public void Pause()
    {
        // Silences audio and hides the current sport's bat and ball. It sets that ball's drag to
        // 30, which stays in place after Resume until oncesec clears it.
        AudioListener.pause = true;
        if (ModeValue == 1)
        {
            CricketBat.SetActive(false);
            CricketBall.SetActive(false);
            CricketBall.GetComponent<Rigidbody>().drag = 30;
        }
        else if (ModeValue == 2)
        {
            BasebAllBat.SetActive(false);
            BaseBall.SetActive(false);
            BaseBall.GetComponent<Rigidbody>().drag = 30;
        }
        else if (ModeValue == 3)
        {
            TennisRacket.SetActive(false);
            TennisBall.SetActive(false);
            TennisBall.GetComponent<Rigidbody>().drag = 30;
        }
        else if (ModeValue == 4)
        {
            TabletennisRack.SetActive(false);
            TTennisball.SetActive(false);
            TTennisball.GetComponent<Rigidbody>().drag = 30;
        }

        ButtonclickSoundFunc();
        // Counts every pause. The interstitial is requested only when the count equals 2, so only
        // once unless pauseVal is lowered again.
        pauseVal++;
        if (pauseVal == 2)
        {
            adobj.ShowInterstitialPause();
        }
        // A time scale of 0 stops physics and delays scaled-time Invoke calls until Resume sets it
        // back to 1.
        Time.timeScale = 0;
        PausePanel.SetActive(true);

    }
    public void Resume()
    {

        // Sound comes back only when the player has not turned it off in the settings.
        AudioListener.pause = !soundbool;
        ButtonclickSoundFunc();
        // Time has to be running again before the Invoke below, because Invoke counts scaled time.
        Time.timeScale = 1;
        PausePanel.SetActive(false);
        if (ModeValue == 1)
        {
            CricketBat.SetActive(true);
            CricketBall.SetActive(true);
        }
        else if (ModeValue == 2)
        {
            BasebAllBat.SetActive(true);
            BaseBall.SetActive(true);
        }
        else if (ModeValue == 3)
        {
            TennisRacket.SetActive(true);
            TennisBall.SetActive(true);
        }
        else if (ModeValue == 4)
        {
            TabletennisRack.SetActive(true);
            TTennisball.SetActive(true);
        }

        // The ball drag is cleared one second after play resumes, not at once. oncesec is called
        // only by name.
        Invoke("oncesec", 1f);
    }
    /// <summary>
    /// Clears drag on all four balls, including sports not in play, which undoes the drag of 30
    /// that Pause set.
    /// </summary>
    void oncesec()
    {
        CricketBall.GetComponent<Rigidbody>().drag = 0;
        BaseBall.GetComponent<Rigidbody>().drag = 0;
        TennisBall.GetComponent<Rigidbody>().drag = 0;
        TTennisball.GetComponent<Rigidbody>().drag = 0;
    }
    public void Facebook()
    {
        // Plays the click sound, then opens an external social page in the browser.
        ButtonclickSoundFunc();
        Application.OpenURL("https://www.facebook.com/ExampleGameStudio/");
    }
    public void Web()
    {
        // Plays the click sound, then opens an external web page in the browser.
        ButtonclickSoundFunc();
        Application.OpenURL("http://www.gamestudio.example/");
    }
    public void RateUs()
    {
        // Opens the store listing on every click. The RateUS event is sent only on the first
        // click, tracked by "RateusClicked".
        ButtonclickSoundFunc();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bat.ball");
       
        if(PlayerPrefs.GetInt("RateusClicked") == 0)
        {
            Analytics.CustomEvent("RateUS", new Dictionary<string, object>
            {
                {"Daimonds",MyDaimonds}
            });
            PlayerPrefs.SetInt("RateusClicked", 1);
        }

    }
    public void adnotav()
    {
        // Shows the adnot notice for three seconds in scaled time. adnotoff is called only by name
        // through Invoke.
        adnot.SetActive(true);
        Invoke("adnotoff",3f);
    }
    void adnotoff()
    {
        adnot.SetActive(false);
    }
    public void QuitYes()
    {
        // Application.Quit has no effect in the Editor. On a device, the event below is sent only
        // if the app is still running at that point.
        Application.Quit();

        Analytics.CustomEvent("Quit", new Dictionary<string, object>
        {
            {"Daimonds",MyDaimonds}
        });
    }
    public void reviveCall()
    {
        // Sets the flag on adobj first, then asks adobj to show the rewarded video.
        adobj.Notdaimonds = true;
        adobj.ShowRewardBasedVideo();
    }
    public void DrivingSchool()
    {
        // Opens an external store listing. Like the three methods below, it sends its analytics
        // event only once per install, gated by its own ONETIME pref.
        ButtonclickSoundFunc();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.real.drivingschool.simulator&hl=en");
        if(PlayerPrefs.GetInt("DSONETIME") == 0)
        {
            Analytics.CustomEvent("CityDrivingSchool", new Dictionary<string, object>
            {
                {"Daimonds",MyDaimonds}
            });
            PlayerPrefs.SetInt("DSONETIME",1);
        }
    }
    public void BUSDrivingSchool()
    {
        // Same pattern as DrivingSchool, with "BDSONETIME" as the once-only flag.
        ButtonclickSoundFunc();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.Bus.driving.school&hl=en");
        if (PlayerPrefs.GetInt("BDSONETIME") == 0)
        {
            Analytics.CustomEvent("BusSchool", new Dictionary<string, object>
            {
                {"Daimonds",MyDaimonds}
            });
            PlayerPrefs.SetInt("BDSONETIME", 1);
        }
       
    }
    public void RealParking()
    {
        // Same pattern as DrivingSchool, with "realparkingONETIME" as the once-only flag.
        ButtonclickSoundFunc();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carparking.mania.simulator&hl=en");
        if (PlayerPrefs.GetInt("realparkingONETIME") == 0)
        {
            Analytics.CustomEvent("RealParking", new Dictionary<string, object>
            {
                {"Daimonds",MyDaimonds}
            });
            PlayerPrefs.SetInt("realparkingONETIME", 1);
        }
    }
    public void fifthparking()
    {
        // Same pattern as DrivingSchool, with "fifparkingONETIME" as the once-only flag.
        ButtonclickSoundFunc();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fifth.wheel.carparking&hl=en");
        if (PlayerPrefs.GetInt("fifparkingONETIME") == 0)
        {
            Analytics.CustomEvent("fifthparking", new Dictionary<string, object>
            {
                {"Daimonds",MyDaimonds}
            });
            PlayerPrefs.SetInt("fifparkingONETIME",1);
        }
    }
    public void RateCross()
    {
        ButtonclickSoundFunc();
        // Each close of the rate prompt increments "Ratecv". The first close sets "showrate" to
        // -10, the second to -20, and later closes leave "showrate" unchanged. Example: with
        // Ratecv at 1, showrate becomes -20 and Ratecv becomes 2.
        if (PlayerPrefs.GetInt("Ratecv") == 0)
        {
            PlayerPrefs.SetInt("showrate", -10);
        }
        else if (PlayerPrefs.GetInt("Ratecv") == 1)
        {
            PlayerPrefs.SetInt("showrate", -20);
        }
        PlayerPrefs.SetInt("Ratecv", PlayerPrefs.GetInt("Ratecv") + 1);
    }
    public void ReviveRewardAdEventLog()
    {
        // Only logs the Revive event with the current balance. No state changes.
        Analytics.CustomEvent("Revive", new Dictionary<string, object>
        {
            {"Daimonds",MyDaimonds}
        });
    }
}
