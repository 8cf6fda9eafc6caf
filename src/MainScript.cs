/*
 * Holds the shared state and constants for a table game covering pool, snooker and carrom, and
 * plugs in one per-mode handler. Awake stores the object in the static instance. Start launches
 * the GDPR check and, depending on modeType, builds a MatrixMode or TimeTrialMode handler, passes
 * it this object and calls its OnGameStart. Update then forwards every frame to that handler. Text
 * messages pass through one queue that a single coroutine shows two seconds each.
 * WaitAndMoveCueBallBackToStart resets trans[0] after a delay, and LoseTheGame ends the game with
 * PLAYER_2 as winner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class MainScript : MonoBehaviour
{
    private const string firstMessage = "Oh, so you want to decompile the game? Because you don't have the skill or capability for developing a game? Shame on you. Go ahead, then have a good sleep of disgrace at night knowing that you're earning money from someone else's hard work, you are a stigma on the human race. Go to hell.";
    /// <summary>
    /// Set in Awake and never cleared here; if more than one MainScript wakes, the last Awake to
    /// run wins.
    /// </summary>
    internal static MainScript instance;
    public const string MSN = "MainScriptObj";

    private float screenWidth;
    private float screenHeight;
    private float screenMul;

    private const float SCREEN_REF_WIDTH = 480f; // none screen size sensitive
    private const float W_P_S_I = 60f; // none screen size sensitive
    private bool iPadRatioDevice;

    internal Rect canvasSize;
    internal float widePhonesSideIndent;

    public static string egPSID; // edge generic product sku id

    private const float T_D_P_W = 24f;
    /// <summary>
    /// Three display names, one for each game the class handles.
    /// </summary>
    private readonly string[] gmNames = { "Pool", "Snooker", "Carrom" };
    internal GAME_MODE gameMode;
    internal MODE_TYPE modeType;

    /// <summary>
    /// Matches the numbered balls 1-15 in trans, with the cue ball at index 0.
    /// </summary>
    public const int T_POOL_GOLA_COUNT = 15;
    private const int T_SB_COUNT = 21;
    public const int T_CARROM_PUCKS_COUNT = 19;
    private const int T_BALL_TYPES = 3;
    public const int T_HOLES_COUNT = 6;
    private const int T_HOLES_CARROM_COUNT = 4;

    public const float BALL_STANDING_VEL = 0.1f;
    public const float BALL_ROT_SPEED = 2f;
    public const float BALL_STOPPER_A = 0.993f;
    public const float BALL_STOPPER_B = 0.99f;
    public const float BALL_STOPPER_C = 0.96f;
    public const int BALL_STOPPER_CHECK_A = 4;
    public const int BALL_STOPPER_CHECK_B = 2;
    public const int PUCK_STOPPER_CHECK = 4;
    public const float PUCK_STOPPER_A = 0.98f;
    public const float PUCK_STOPPER_B = 0.94f;
    private const float S_CAST_RADIUS_SM = 0.48f;
    private const float S_CAST_RADIUS_BIG = 0.5f;
    private const float S_CAST_RADIUS_FULL = 0.5f;
    private const float S_CAST_RADIUS_STRIKER = 0.69f;
    public const int HOLE_GRAVITY_FORCE = -60;

    /// <summary>
    /// Used by WaitAndMoveCueBallBackToStart for every game mode other than snooker and carrom.
    /// Being static and not readonly, a change made by any code applies to all later resets.
    /// </summary>
    public static Vector3 CUEBALL_START_POS = new Vector3(0f, 1f, -16.5f);
    /// <summary>
    /// Carrom reset spot. It shares x and z with CUEBALL_START_POS but sits at y 1.25 instead of 1.
    /// </summary>
    private readonly Vector3 STRIKER_START_POS = new Vector3(0f, 1.25f, -16.5f);
    /// <summary>
    /// Snooker reset spot, at z 12 on the opposite half from the pool spot at z -16.5.
    /// </summary>
    public static Vector3 CUEBALL_START_SNOOKER_POS = new Vector3(0f, 1f, 12f);
    private readonly Vector3 MAX_PLAY_AREA_LIMIT = new Vector3(10f, 7f, 21f);

    private const int T_SEL_STRIKERS = 10;
    /// <summary>
    /// LoseTheGame sets this to TURN.PLAYER_2.
    /// </summary>
    private TURN gameWinner; // 0 = player, 1 = cpu
    /// <summary>
    /// bGameComplete is set together with gameWinner in LoseTheGame.
    /// </summary>
    private bool bGamePaused, bGameComplete;
    internal bool bTossDone;
    private int dw;
    private int strikeCount;
    internal int ballsPottedCount;
    private int racksSelected, racksPlayed;
    /// <summary>
    /// Two slots indexed the same way as scoreArray.
    /// </summary>
    private readonly int[] racksToPlay = new int[2]; // 0 = player, 1 = cpu
    private bool bBallInHand;
    private bool bBallIsStanding, canRePlaceCueBall, legalBreakDone;
    /// <summary>
    /// Static, so the count is shared by every MainScript and by any class that reads it, not kept
    /// per object.
    /// </summary>
    public static int railHitCountInThisShot;
    public static int[] railHitBallArray;
    private bool ballsReplaced;
    internal bool ballPottedInThisTurn;
    private bool firstBallTouched, foulInThisTurn, cueBallPotted, cueRailHit;
    private int[] playersRackWonArray;
    private bool bRotatingCarromRack;

    /// <summary>
    /// Static like railHitCountInThisShot, so the turn stays readable from other classes without
    /// the instance.
    /// </summary>
    public static TURN currentTurn; // 0 = playerTurn, 1 = cpuTurn, color= balltype
    private int[] ballsPottedArray;
    private LayerMask cueBallLayerMask;
    private Transform currentCueBallTrans;
    private Rigidbody currentCueBallRBody;
    private Vector3 cueBallMeshAnimVel;
    private float cueBallVerticalAnimValue, cueBallVerticalAnimTarget, cueBallVerticalAnimVel;
    private const float CUEBALL_VERTICAL_ANIM_TOP_VAL = 1f;
    private const float STRIKER_VERTICAL_ANIM_TOP_VAL = 0.8f;

    private bool strikerPlaceble;
    private QUEEN_STATE curQueenState;

    private int nineBallNextTarget;

    private bool UK8BallFreeShotOn, UK8BallFirstFreeShot;

    private int crrmCurChallengeLevel;
    private bool bChallengeWon;

    private AudioSource thisAudioSource, musicAudioSource;
    private Transform railHitAudioTransform;
    private AudioSource railHitAudioComponent;

    private const int T_CRRM_CHALLENGE_LEVELS = 80;

    public static float crrmPowderHereVal;

    private int curMusicTrack;
    private bool showDragReleaseHelpHand;

    

    private ResourcesRS3D resourcesComp;

    public const int HS_OUT_RANK_MUL = 123; // custom value to get mul with score if score is 0

    

    private Transform crrmPucksParentTrans;
    private GameObject crrmRackRotTouchTrigObj;

    private Transform cueBallTransform;
    private Rigidbody cueBallRigidbody;
    private Transform cueBallParentTrans;
    private Transform cueBallMeshParentTrans;
    private GameObject[] cueBallTypesArray;

    private Transform strikerTransform;
    private Rigidbody strikerRigidbody;
    private GameObject strikerParentObj;
    private Transform strikerParentTrans;
    private Transform strikerMeshParentTrans;
    private Collider strikerColliderComp;
    private Renderer strikerShadowRenderer;

    private GameObject golaErrorObj;
    private Transform golaErrorTrans;
    private float golaErrorScaleVal;

    private GameObject[,] ballsTypesArray; // split in 2 arrays
    private Vector3[] holesTriggerPos; // splitted
    private Vector3[] holesTriggerCarromPos; // splitted
    internal Ball[] balls; internal Ball[] pucks; // splitted in 2
    private GameObject[] strikerInGameMeshesArray;
    private GameObject[] strikerEnterNameMeshesArray;
    private GameObject[] strikerPauseMeshesArray;

    private SaveSystem saveSystem;

    private LayerMask ballReSpotLayerMask;
    /// <summary>
    /// Each entry k is the sum 1+2+...+k, so index 3 gives 6 and index 5 gives 15. This is the size
    /// of a k-row triangle; the last value equals T_POOL_GOLA_COUNT.
    /// </summary>
    private readonly int[] snookerRedCountArray = { 0, 1, 3, 6, 10, 15 }; // splitted
    private int snookerTargetBall;
    private int snookerRedPottedCount;
    private int snookerRedCountVal;
    private int snookerFirstTouchedBallNum;
    private int snookerPointsCurShot;
    private int snookerNominatedBall;
    private int[] snookerScoresVal; // splitted
    private int snkrCurrentBreak;
    private bool snookerAskedToConcedeCPU;
    private bool bSnookerPracticeReSpot;

    private bool powerMeterActive;
    private float strikePowerVal;
    private bool settingPowerNow;
    private float controlSetPowerLastPower, controlDragReleaseSliderVal, controlPowerFlickSliderVal;
    private bool helpShownInThisSession;
    private Vector2 helpHandStartPos;
    private LayerMask cueLayerMask;

    private MOUSE_CLICK_AREA controlDragMouseClickArea;
    private float controlDragSliderVal;
    private Vector2 controlDragTapStartPos;
    private bool controlDragDone;
    private float controlDragShotStartTime; // hold time

    private Coroutine powerValDispCoroutine;
    private Coroutine SLCoroutine;

    /* UI references start here */

    private bool playingFirstMatch;

    private Text gmOverTitleText;
    private GameObject[] gmOverAvatarObjs;
    private Text[] gmOverNameTexts;
    private Text[] gmOverScoreTexts;

    private Transform gmOverWinnerParentTrans;
    private GameObject gmOverParticleParentObj;

    private Text gmOverRackText;

    private Text[] gmOverBtnsText;
    private GameObject[] gmOverNextAndAgainBtnImgs;

    private Text gmOverSoloTitleText, gmOverSoloScoreTitle, gmOverSoloScoreText, gmOverSoloScoreBestText;
    private GameObject gmOverSoloScoreParticleObj;
    private GameObject gmOverSoloPlayAgainBtn, gmOverSoloNextLevelBtn;

    private bool dmgKhelatHai;

    private float aiHitForce, aiTurningSpeed;
    private const float AIFD = 120f, AIFRD = 75f;
    private int aiBallNum;
    private bool aisaHoleIsOnLeft;
    private Vector3 aisaTargetToHoleDir;
    private int aisaTargetHole;
    private const float AISA_MIN_ANGLE_CHECK = 2f;
    private const float AISA_MAX_ANGLE_CHECK = 6f;
    private float aisaAngleCheckForShot;
    private float[] aiAllPossibleHoleAngles;
    private int[] aiBestPossibleHoleNumPerBall;
    private float[] aiBestPossibleHoleAnglePerBall;
    private float aiReboundTurningStartCueX;
    private bool aiReboundTargetFound;
    private int aiBallsPottedInThisTurn;
    /// <summary>
    /// Pot limits by difficulty rise 1, 3, 5 from easy to hard.
    /// </summary>
    private const int AI_MAX_POT_LIMIT_EASY = 1;
    private const int AI_MAX_POT_LIMIT_MEDIUM = 3;
    private const int AI_MAX_POT_LIMIT_HARD = 5;
    private bool showGuideForAI;
    private bool aiCarromStrikerInHand;
    private bool aiDoingPerfectShotInHard;
    private Vector3 lastTargetVector, cueBallReboundVector;
    private float velocityOnHit;
    private Vector3 aimColRingPosOnHit;
    private GameObject firstTargetBallToHit;
    private float angleOnHit;
    private bool checkFixedUpdateBallTouch;
    private float cueBallToAimColRingDistanceOnHit;
    private Vector3 cueBallPosOnHit;
    private bool collidedWithSide;
    public LayerMask ballLineLayerMask, ballsLayerMask;
    // Main guide - white line
    private Transform guideMainLineTransform;
    private Renderer guideMainLineRenderer;
    // collision ring
    private Transform guideColRingTransform;
    private Renderer guideColRingRenderer;
    private Transform guideColRingMeshTrans;
    // cue ball direction line
    private Transform guideDirCueBallTrans, guideDirCueBallScalerTrans;
    private Renderer guideDirCueBallRenderer;
    // target ball direction line
    private Transform guideDirTargetTrans, guideDirTargetScalerTrans;
    private GameObject guideDirTargetMesh;
    private Renderer guideDirTargetRenderer;

    private Transform guideFullLineTransform;
    private Vector3 guideColRingPosVec, guideReflectDirVec;
    private bool bGuideLineIsRed;
    private float guideTempAngle;
    /// <summary>
    /// Vector4 converts implicitly to Color. Red and guideWhiteColor both use alpha 0.8, so the
    /// guide stays partly see-through either way.
    /// </summary>
    private readonly Color guideRedColor = new Vector4(1f, 0f, 0f, 0.8f);
    /// <summary>
    /// Byte values are divided by 255 to fit Color's 0-1 range. For example, 253/255 is about 0.992
    /// and 190/255 is about 0.745.
    /// </summary>
    private readonly Color guideWhiteColor = new Vector4((253f / 255f), (244f / 255f), (190f / 255f), 0.8f);

    private LayerMask igTouchableLayerMask;
    private float tapToAimStartTime;
    private int tapToAimBallNum;
    private float touchSpeed;
    private Touch touchDataMove, touchDataZoom0, touchDataZoom1;
    private Vector2 inputValues, inputToRotValue, inputToRotTarget, inputToRotVel;

    private Transform camObjTrans;
    internal Camera camObjCam;
    private Transform camParentObjMainMenuTransform, camParentObjInGameTransform, camParentObjTopTransform, camParentObjNextAITransform, camParentObjAITransform, camParentObjCustomizeTransform;
    private BlurOptimized camBlurComp, reflectCameraBlurComp;
    private GameObject snkrReflectionLowpoly;
    private CAMERA_MODE cameraMode, cameraPrevMode;

    /// <summary>
    /// Bounds for camDistance, from 10 to 50 units.
    /// </summary>
    private const float CAMERA_DISTANCE_MIN = 10f;
    private const float CAMERA_DISTANCE_MAX = 50f;
    private const float CAM_AI_DIST_INDENT_IPAD = -15f;
    private float camDistance; private Vector3 camAIDistIndentIPad;

    private Quaternion camParentRotation;

    /// <summary>
    /// Camera pitch range is 10 to 70, with a default of 30 inside it. Carrom raises the floor to
    /// 35.
    /// </summary>
    private const float CAM_Y_MIN = 10f;
    private const float CAM_Y_MAX = 70f;
    private const float CAM_Y_DEFAULT = 30f;
    private const float CAM_Y_CRRM_MIN = 35f;
    private float camParentRotValueY, camParentRotTargetY, camParentRotVelY;
    private Vector3 camParentPosVel;
    private bool camCanRotate;
    private bool camEasingActive;
    private Vector3 camLocalPosVel, camLocalRotVel;
    private float cameraAnimSpeed;
    private bool camShouldGoToAiCamOnAiTurn;
    /// <summary>
    /// Same divide-by-255 scaling as the guide colours. 90/255 is about 0.35 on green; the normal
    /// ambient is a flat grey near 0.11.
    /// </summary>
    private readonly Color camTopAmbientColor = new Color(2f / 255f, 90f / 255f, 2f / 255f, 1f);
    private readonly Color camNormalAmbientColor = new Color(29f / 255f, 29f / 255f, 29f / 255f, 1f);

    private Vector3 CAM_MENU_PARENT_DEFAULT_POS;
    private Vector3 CAM_MENU_PARENT_DEFAULT_ROT;
    private readonly Vector3 CAM_FIRST_START_POS = new Vector3(38, 12, 0);

    private Matrix4x4 mtrO, mtrP;
    private Coroutine mtrC;
    private const int BF_BC = 4;
    /// <summary>
    /// Each array holds one value per difficulty in easy, medium, hard order. Only the carrom array
    /// differs: it rises 6, 9, 12, while the three pool variants are all 1.
    /// </summary>
    private readonly int[] bfr8BallArray = {
        1, // easy
        1, // medium
        1  // hard
    },
    bfrUK8BallArray = {
        1, // easy
        1, // medium
        1  // hard
    },
    bfr9BallArray = {
        1, // easy
        1, // medium
        1  // hard
    },
    bfrCrrmArray = {
        6, // easy
        9, // medium
        12  // hard
    };
    private int[] bfrArray;
    private int pToBP;
    private int practiceCurRackNum;
    public Sprite[] guiBallsTex; /* 0- white 1- yellow 2- red 3- black 4- brown 5- pink 6- blue 7- question-mark */
    public const int GBERI = 0;
    private int gBITD;
    /// <summary>
    /// A permutation of 1-15. Each n from 1 to 7 is paired with n+8 (1 then 9, 2 then 10), and 8
    /// comes last at index 14.
    /// </summary>
    private readonly int[] nBllPSA = { 1, 9, 2, 10, 3, 11, 4, 12, 5, 13, 6, 14, 7, 15, 8 }; // normal ball placement snake array
    /// <summary>
    /// Thirteen entries holding each of 1-13 exactly once.
    /// </summary>
    private readonly int[] uk8BllPSA = { 5, 6, 12, 13, 3, 4, 10, 11, 2, 8, 9, 1, 7 }; // uk 8ball placement snake array
    /// <summary>
    /// Eight entries holding 1-8 once, as ascending pairs listed from the highest pair down: 7-8,
    /// 5-6, 3-4, 1-2.
    /// </summary>
    private readonly int[] snkrPSA = { 7, 8, 5, 6, 3, 4, 1, 2 }; // snooker placement snake array
    private int pucksComingIndexAnim = 0;
    private bool assignBallsScheduled, bBallsAssigned;
    private BALLS[] ballsAssignment;

    private GameObject[] screensObjArray;
    private Parda curScreen, prevScreen, screenToGoAfterMenuAnim;
    public static bool bAnimateGui;
    public static float btnAnimValue;
    private const int SSV_MD = 100;
    private float btnAnimVel, btnAnimTarget;
    private Action whatToDoAfterMenuAnim;
    private GameObject gameNameObj;

    public static float gameNamePos;
    private float gameNameTargetPos, gameNameVel;
    private bool bGameNameHidden;

    private RectTransform canvAParentRT;

    private GameObject leaderboardBtnBadge;

    private RectTransform uiTouchParticleRectTrans;
    private ParticleSystem uiTouchParticleSystem;

    private Text modeTypeTitleText;

    private GameObject okBtnObj;
    private RectTransform okBtnParentRectTrans, lsbParentRectTrans;

    private GameObject placeCueBtnObj, spinBtnObj, matrixBallNumBtnObj;

    private CanvasGroup powerValDisplayCanvasGrp;
    private Text powerValDisplayText;

    private RectTransform powerMetersParentRectTrans;

    private GameObject powerMeterSetPowerObj;
    private Slider setPowerSliderObj;
    private Image setPowerFillImgComp;

    private GameObject powerMeterDragReleaseObj;
    private Slider dragReleaseSliderObj;
    private Image dragReleaseFillImgComp;

    private GameObject powerMeterPowerFlickObj;
    private Slider powerFlickSliderObj;
    private Image powerFlickFillImgComp;

    private GameObject hhDnRParentObj;
    private GameObject hhDnRFlipperObj;
    private RectTransform hhDnRRectTrans;
    private CanvasGroup hhDnRCanvasGrp;
    private GameObject hhDnRTextRightObj, hhDnRTextLeftObj;

    private RectTransform spinControlGroupRectTrans;
    private UIAnimatorSpinControl spinControlGroupAnimScript;
    private RectTransform spinSetThumbRectTrans, spinThumbInsideBtnRectTrans;

    private GameObject guiBallDisplayObj;
    private Image guiBallDisplayImg, guiBallDisplay2ndImg;
    private Text guiScoreDisplayText;
    internal Text guiScoreMultiplierText;
    internal Text guiRightSideText; private Text guiRightSideTitleText;

    internal GameObject matrixBallNumsParent;
    internal Image[] ttBallsDisplayImgs, matrixBallsDisplayImgs;
    internal Text[] matrixBallsDisplayTexts;
    internal RectTransform[] matrixBallNumsRects;

    private Transform igAllPottedBallsTrans;
    private Text igAllPottedBallsText;

    private GameObject ballInHandUIObj;
    private CanvasGroup ballInHandUICanvGrp;

    private GameObject igPlayersParent;
    private Transform igPlayerTurnIndicator;
    private Text[] igPlayerNameTexts, igPlayerScoreTexts;
    private Image[] igPlayerAvatarImgs;
    private Transform[] igPlayerScaleParentTrans;
    private Vector3[] igPlayerScaleParentVel, igPlayerScaleParentTarget;
    private readonly Vector3 igPlayerScaleSmall = new Vector3(0.8f, 0.8f, 0.8f);
    private readonly Vector3 igPlayerScaleBig = new Vector3(1f, 1f, 1f);

    private Text bottomBlinkingTextText;
    private Text pauseStatsText;
    private Text msgBoxMessageText;
    private GameObject[] msgBoxBtnObjs;
    private Text[] msgBoxBtnTexts;
    private Action[] msgCBAction;

    // ball in hand ui
    private GameObject ballInHandIndicatorObj;
    private Transform ballInHandIndicatorTrans;
    private Transform ballInHandIndicatorParentTrans;
    private GameObject ballInHandIndicatorMeshPool;
    private GameObject ballInHandIndicatorMeshCarrom;

    private bool bCamMovingInBallHand;
    private Coroutine ballHandUIDispCoro;
    /* UI references end here */

    private bool spinSetOn;
    private Vector2 spinValues;
    private bool spinApply;
    private Vector2 spinCuePos;
    private Vector3 cueBallHitVector;
    private float spinRotationY;
    /// <summary>
    /// Six table colours and six patterns, matching the six entries of tableNames.
    /// </summary>
    private const int TOTAL_TABLE_COLORS = 6;
    private const int TOTAL_PATTERNS = 6;

    /* UI references start here */
    private readonly string[] tableNames = { "Pascal", "Curie", "Heisenberg", "Obeah", "Bahut", "Rangsala" };
    private Text customizeBorderText;
    private Text customizeTableText;
    private Text customizePatternText;
    private Renderer tableTopBoardRenderer;
    private Renderer tableBorder1Rend, tableBorder2Rend;

    private readonly string[] controlNames = {
        "Touch",
        "Slide to Shoot",
        "One Click"
    },
    handSideNames = { "Right Hand", "Left Hand" };
    private const float MUSIC_VOL_MULTIPLIER_MENU = 1f;
    private const float MUSIC_VOL_MULTIPLIER_INGAME = 0.8f;
    private const int T_SETTINGS_GROUPS = 3;
    private int curSettingsGroup;

    private GameObject[] settingsGroupsArray;
    private Transform[] settingsTabBtnsTransArray;
    private Transform settSelTabArowTrans;

    /// <summary>
    /// The same three controls as controlNames, in a different order. Slide and One Click come
    /// first here, while Touch is first there, so one index does not name the same control in both
    /// arrays.
    /// </summary>
    private readonly string[] guideNames = {
        "ControlSlideAndShoot",
        "ControlOneClick",
        "ControlTouch"
    };
    private Image settingsGuideImg;
    private Text settingsGuideText;
    private Image[] settingsControlImgs;
    private Text[] settingsControlTexts;
    private Text[] settingsHandModeTexts;
    private Slider settingsSensitivitySlider;

    private const int T_RULES_SCR = 6;
    private GameObject[] rulesGroupsArray;
    private Transform[] rulesTabBtnsTransArray;
    private Transform rulesSelectedTabArrowTrans;

    /// <summary>
    /// Equals the eleven entries of avatarNames.
    /// </summary>
    private const int TOTAL_AVATARS = 11;
    private int avtrPTC;
    private readonly string[] avatarNames = {
        "Punk_Cat_Avatar",
        "Cool_Monkey_Avatar",
        "Lord_Balls_Avatar",
        "Big_Boss_Avatar",
        "F16_Fighter_Jet_Avatar",
        "Stealth_Morph_Player_Avatar",
        "Cyborg_1_Avatar",
        "Cyborg_2_Avatar",
        "XK75_Fake_Robot_Avatar",
        "YO_CO_Special_Agent_Avatar",
        "N_Sonate_Avatar"
    };
    public Sprite[] avatarTexArray;
    private Text selectAvatarTitleText;
    private Text enterNameTitleText;
    private Text[] enterNamePlayerBtnTexts;
    private GameObject[] enterNamePlayerErrObjs;
    private Image[] enterNameAvatars;
    private GameObject enterNameErrorObj;

    private bool alreadyAskedToRate;
    private int timeAlreadySaved;

    private Text[] statsUITitlesArray;
    private Text[] statsUIValuesArray;

    private const int T_CUE_COUNT = 6;
    private int cuePTC;
    public LayerMask tableSideLayerMask, boundingBoxLayerMask;
    private const float CUE_MAX_DIST = 3.5f;
    private float cueDistance;
    private float aiCueAnimValue, cueRotValueX;
    private float cueRotValueY, cueRotTargetY, cueRotVelY;
    private Vector3 cueSetPosAnimVel, cueSetPosRotAnimVel;

    private Text selectCueTitleText;
    private Transform[] selectCueBtnObjsTrans;
    private Transform selectCueSelectedObjTrans;
    private Transform selectStrikerSelectedObjTrans;
    private Transform[] selectStrikerBtnObjsTrans;
    private Transform[] selectStrikerMeshTrans;

    private GameObject[] cuesObjArray;
    private Transform cueParentObjTransform, cueObjectTransform, cueGroupTransform;
    private Transform cueSetPosTransform, cueSetPosHoldingParentTrans, cueSetPosHoldingRotatorTrans;
    private Transform cueShadowTransform;
    private GameObject cueShadowMesh;
    private LineRenderer cueShadowLineRend;

    private GameObject cueSelectParentObj;
    private GameObject[] cueSelCuesObjArray;

    private bool cueFadeOutStarted;
    private float cueFadeVal;
    private Renderer cueToFadeRend;

    private Coroutine blurCoroutine;

    private bool firstEntryAdShown;
    private int challRoundsPlayed;
    /* UI references end here */
    public static bool adsRemoved;
    public static int adDisplacement;
    private GameObject iapLoadingObj, iapParentObj;
    private Text removeAdsBtnText;

    private bool levelLoadingDone;
    private GameObject firstLoadingParentObj, firstLoadingLoadingGroup, firstLoadingConsentGroup;

    // Scene references used by the mode handlers
    public Transform[] trans; // 0 = cue ball, 1-15 = numbered balls
    public GameObject[] guiBallsDisp;
    public Image[] guiTop;
    public Text textMsg;

    /// <summary>
    /// Sixteen flags, one for each trans index: the cue ball plus the fifteen numbered balls.
    /// </summary>
    internal bool[] ballOnTop = new bool[16];
    internal bool wonByMatrixGameOver;
    /// <summary>
    /// Starts as an empty array rather than null, so reading Length gives 0 before any frames are
    /// set.
    /// </summary>
    internal int[] nextFrames = new int[0];
    /// <summary>
    /// Both arrays use index 0 for the player and 1 for the CPU.
    /// </summary>
    internal int[] scoreArray = new int[2], scoreArraySwitch = new int[2]; // 0 = player, 1 = cpu
    internal int gameOverCounter;

    internal static bool bShowGuiBallsFlag, bControlEnabled;
    internal static int countCueGetInHandCalls, showMessageBoxCalled, currentTime;

    /// <summary>
    /// At most one of matrixMode and timeTrialMode is created, in Start. The other stays null,
    /// which is why Update checks each one.
    /// </summary>
    private MatrixMode matrixMode;
    private TimeTrialMode timeTrialMode;

    /// <summary>
    /// With three messages queued at once, the text stays visible for 6 seconds before it hides.
    /// </summary>
    private const float TEXT_MSG_SHOW_TIME = 2f;
    private const float CUEBALL_BACK_WAIT_TIME = 1f;
    /// <summary>
    /// Shared by every FuncShowTextMsgTween call, so messages from different callers show in
    /// arrival order.
    /// </summary>
    private readonly Queue<string> textMsgQueue = new Queue<string>();
    /// <summary>
    /// True while the draining coroutine runs. It stops a second coroutine from starting and
    /// competing for the same queue.
    /// </summary>
    private bool textMsgTweenRunning;

    private void Awake()
    {
        // Unity runs Awake before any Start, so other objects can read instance from their own
        // Start.
        instance = this;
    }

    private void Start()
    {
        // Runs as a separate coroutine; mode setup below goes ahead without waiting for it to
        // finish.
        StartCoroutine(GDPRScript.GetGDPRApplicable());
        // modeType is read only here, so changing it after Start neither creates nor swaps a
        // handler.
        if (modeType == MODE_TYPE.MATRIX)
        {
            // The handler receives this object and works through its internal fields, such as
            // trans, scoreArray and guiTop.
            matrixMode = new MatrixMode(this);
            // OnGameStart runs right after construction, before the first Update calls
            // MatrixModeUpdate.
            matrixMode.OnGameStart();
        }
        else if (modeType == MODE_TYPE.TIME_TRIAL)
        {
            timeTrialMode = new TimeTrialMode(this);
            timeTrialMode.OnGameStart();
        }
    }

    private void Update()
    {
        // Per frame, only the handler built in Start does work. With neither mode selected, Update
        // does nothing.
        if (matrixMode != null)
        {
            matrixMode.MatrixModeUpdate();
        }
        if (timeTrialMode != null)
        {
            timeTrialMode.TimeTrialUpdate();
        }
    }

    /// <summary>
    /// Queues the message; the queued messages show one after another, then the text hides.
    /// </summary>
    internal void FuncShowTextMsgTween(Text textComp, string msg)
    {
        // The message is queued first, so a coroutine already running picks it up in its loop
        // without a new start.
        textMsgQueue.Enqueue(msg);
        if (!textMsgTweenRunning)
        {
            // Only the first call starts the coroutine. Later calls made while it runs show their
            // messages on this first textComp, not their own.
            StartCoroutine(TextMsgTween(textComp));
        }
    }

    private IEnumerator TextMsgTween(Text textComp)
    {
        // StartCoroutine runs the body up to its first yield at once. The flag is therefore true
        // before FuncShowTextMsgTween returns, and an immediate second call only enqueues.
        textMsgTweenRunning = true;
        textComp.gameObject.SetActive(true);
        while (textMsgQueue.Count > 0)
        {
            // Trace: A and B queued at 0 show at 0 and 2 seconds. A message C queued at 3 seconds
            // shows at 4, and the text hides at 6.
            textComp.text = textMsgQueue.Dequeue();
            yield return new WaitForSeconds(TEXT_MSG_SHOW_TIME);
        }
        // Hidden only once the queue is empty. Resetting the flag afterwards lets the next message
        // start a fresh coroutine.
        textComp.gameObject.SetActive(false);
        textMsgTweenRunning = false;
    }

    internal IEnumerator WaitAndMoveCueBallBackToStart()
    {
        // Waits one second, CUEBALL_BACK_WAIT_TIME, before moving anything.
        yield return new WaitForSeconds(CUEBALL_BACK_WAIT_TIME);
        // gameMode is read after the wait, so the spot chosen follows the mode current at that
        // moment.
        if (gameMode == GAME_MODE.SNOOKER)
        {
            // Only the Transform position of trans[0] is written; rotation and any Rigidbody
            // velocity are left as they are.
            trans[0].position = CUEBALL_START_SNOOKER_POS;
        }
        else if (gameMode == GAME_MODE.CARROM)
        {
            // In carrom, trans[0] is placed at the striker spot, so that slot stands for the
            // striker there.
            trans[0].position = STRIKER_START_POS;
        }
        else
        {
            // Any gameMode other than snooker and carrom, including the pool variants, lands here.
            trans[0].position = CUEBALL_START_POS;
        }
    }

    internal void LoseTheGame()
    {
        // Only gameWinner and bGameComplete are set here; no screen or score change follows in
        // this method.
        gameWinner = TURN.PLAYER_2;
        bGameComplete = true;
    }

    internal void CheatsUpdate()
    {
    }
}
