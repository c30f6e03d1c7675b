/*
 * Holds the fixed vocabulary for analytics tracking: Japanese and English string labels for screen
 * states and user actions, numbered enums for states, actions, connection kinds and connection
 * reasons, and small value types carrying permission, privacy, profile, unit and self-check data.
 * Apart from one private constructor, nothing here runs logic; every other member is a static
 * field, an enum member or a public struct field. Many STATE_ and ACTION_ fields hold identical
 * strings, so a label value alone does not reveal which group it came from. The enums and the
 * string fields are not linked in this code, so renumbering one side leaves the other untouched.
 */
namespace AdobeAnalytics
{
    /// <summary>
    /// Every member is static, and the private constructor blocks instances from outside the class;
    /// the class itself is not marked static, so that constructor is the only thing enforcing this.
    /// </summary>
    public class AdobeConstants
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated.
        /// </summary>
        private AdobeConstants()
        { }

        /// <summary>
        /// Fields are static readonly rather than const, so the static initializer sets their
        /// values at run time. Referencing assemblies therefore read the current value instead of
        /// an inlined copy, but these fields cannot serve as switch case labels or attribute
        /// arguments.
        /// </summary>
        public static readonly string STATE_SPLASH = "スプラッシュ";
        public static readonly string STATE_TERMS_OF_SERVICE = "利用規約";
        public static readonly string STATE_PRIVACY_NOTICE = "プライバシーノーティス";
        public static readonly string STATE_WATCHLIST = "時計一覧";
        public static readonly string STATE_CONNECTION_WAIT = "接続待機";
        public static readonly string STATE_BLE_CONNECTIONDESCRIPTION = "BLE接続説明";
        public static readonly string STATE_HOMEVIEW = "ホーム画面";
        public static readonly string STATE_GUIDE_TIMEMODE = "ガイド　時刻モード";
        public static readonly string STATE_GUIDE_STOPWATCH = "ガイド　ストップウォッチ";
        public static readonly string STATE_GUIDE_DATARECALL = "ガイド　データリコール";
        public static readonly string STATE_GUIDE_TIMER = "ガイド　タイマー";
        public static readonly string STATE_GUIDE_WORLDTIME = "ガイド　ワールドタイム";
        public static readonly string STATE_GUIDE_ALARM = "ガイド　アラーム";

        /// <summary>
        /// STATE_SETTING_SUCCESS, STATE_START_TUTORIAL and STATE_FINISH_TUTORIAL have no ACTION_
        /// field with the same value.
        /// </summary>
        public static readonly string STATE_SETTING_SUCCESS = "設定成功";
        public static readonly string STATE_START_TUTORIAL = "チュートリアル開始";
        public static readonly string STATE_FINISH_TUTORIAL = "チュートリアル完了";
        /// <summary>
        /// From here to STATE_FAILED_LOCATIONINFO each value equals the ACTION_ field with the same
        /// suffix; for example STATE_START_ALARM_SETTING and ACTION_START_ALARM_SETTING hold the
        /// same text, yet they are separate fields, so editing one leaves the other unchanged.
        /// </summary>
        public static readonly string STATE_START_WORLDTIME_SETTING = "ワールドタイム設定開始";
        public static readonly string STATE_START_WORLDTIME_SWITCHING = "ワールドタイム切替開始";
        public static readonly string STATE_START_ALARM_SETTING = "アラーム設定開始";
        public static readonly string STATE_START_TIMESIGNAL_SETTING = "時報設定開始";
        public static readonly string STATE_START_TIMER_SETTING = "タイマー設定開始";
        public static readonly string STATE_START_REMINDER_SETTING = "リマインダー設定開始";
        public static readonly string STATE_SUCCESS_LOCATIONINFO = "位置情報取得成功";
        public static readonly string STATE_FAILED_LOCATIONINFO = "位置情報取得失敗";

        /// <summary>
        /// The same pairing with ACTION_ fields continues through STATE_SPEEDMETER, and several of
        /// these values are uppercase English text rather than Japanese.
        /// </summary>
        public static readonly string STATE_DECIDED_UNIT_SETTING = "単位設定決定";
        public static readonly string STATE_DECIDED_PROFILE_SETTING = "プロフィール設定決定";
        public static readonly string STATE_SHARE_LOG = "SHARE LOG";
        public static readonly string STATE_TODAY_ACTIVITY = "TODAY ACTIVITY";

        public static readonly string STATE_ALL_ACTIVITY = "ALL ACTIVITY";
        public static readonly string STATE_TIMER_DETAIL = "TIMER DETAIL";
        public static readonly string STATE_TIMER_SETTING = "タイマー設定";

        public static readonly string STATE_STOPWATCH_SETTING = "ストップウォッチ設定";
        public static readonly string STATE_LOG_IMPORT = "LOG IMPORT";
        public static readonly string STATE_STOPWATCH_LOG = "STOP WATCH LOG";

        public static readonly string STATE_LAST_POINT = "LAST POINT";
        public static readonly string STATE_ALL_POINT = "ALL POINT";

        public static readonly string STATE_ROUTE_SETTING = "ROUTE SETTING";
        public static readonly string STATE_GPS_MODE = "GPS MODE";

        public static readonly string STATE_LAST_DATA = "LAST DATA";
        public static readonly string STATE_ALL_DATA = "ALL DATA";

        public static readonly string STATE_STOPWATCH_MODE = "STOPWATCH MODE";

        public static readonly string STATE_SPEEDMETER = "SPEEDMETER";

        /// <summary>
        /// These dive, tide, purpose-guide and self-check labels have no ACTION_ field with an
        /// equal string; ACTION_SHOW_PURPOSE_GUIDE and ACTION_SELF_CHECK_START use different text.
        /// </summary>
        public static readonly string STATE_ALL_POINT_DIVE = "ALL POINT(DIVE)";
        public static readonly string STATE_LAST_POINT_DIVE = "LAST POINT(DIVE)";

        public static readonly string STATE_TIDE_MODE = "TIDE MODE";

        public static readonly string STATE_SHOW_PURPOSE_GUIDE_CONNECT = "目的別ガイド(接続)表示";
        public static readonly string STATE_SHOW_PURPOSE_GUIDE_TIDE = "目的別ガイド(タイド)表示";
        public static readonly string STATE_SHOW_PURPOSE_GUIDE_DIVE = "目的別ガイド(ダイブ)表示";
        public static readonly string STATE_SHOW_GUIDE_DIVE = "ガイド詳細(ダイブ)表示";

        public static readonly string STATE_SELF_CHECK_LOG = "SELF CHECK LOG";




        /// <summary>
        /// ACTION_ values from here to ACTION_FAILED_BLE_COMMUNICATION have no STATE_ twin;
        /// STATE_TERMS_OF_SERVICE, for instance, differs from ACTION_TERMS_OF_SERVICE_AGREEMENT.
        /// </summary>
        public static readonly string ACTION_APPLICATION_AUTHORITY = "アプリ権限";
        public static readonly string ACTION_TERMS_OF_SERVICE_AGREEMENT = "利用規約同意";
        public static readonly string ACTION_CONFIRM_PRIVACY_NOTICE = "プライバシーノーティス確認";
        public static readonly string ACTION_SHOW_GUIDE = "ガイド表示";
        public static readonly string ACTION_FIRST_CLOCK_CONNECTION = "初回時計接続";
        public static readonly string ACTION_START_BLE_CONNECTION = "BLE接続開始";
        public static readonly string ACTION_FINISH_BLE_CONNECTION = "BLE接続完了";
        public static readonly string ACTION_FAILED_BLE_CONNECTION = "BLE接続失敗";
        public static readonly string ACTION_START_BLE_COMMUNICATION = "BLE通信開始";
        public static readonly string ACTION_SUCCESS_BLE_COMMUNICATION = "BLE通信成功";
        public static readonly string ACTION_FAILED_BLE_COMMUNICATION = "BLE通信失敗";


        public static readonly string ACTION_START_WORLDTIME_SETTING = "ワールドタイム設定開始";
        public static readonly string ACTION_START_WORLDTIME_SWITCHING = "ワールドタイム切替開始";
        public static readonly string ACTION_START_ALARM_SETTING = "アラーム設定開始";
        public static readonly string ACTION_START_TIMESIGNAL_SETTING = "時報設定開始";
        public static readonly string ACTION_START_TIMER_SETTING = "タイマー設定開始";
        public static readonly string ACTION_START_REMINDER_SETTING = "リマインダー設定開始";
        public static readonly string ACTION_SUCCESS_LOCATIONINFO = "位置情報取得成功";
        public static readonly string ACTION_FAILED_LOCATIONINFO = "位置情報取得失敗";

        public static readonly string ACTION_DECIDED_UNIT_SETTING = "単位設定決定";
        public static readonly string ACTION_DECIDED_PROFILE_SETTING = "プロフィール設定決定";
        public static readonly string ACTION_SHARE_LOG = "SHARE LOG";
        public static readonly string ACTION_TODAY_ACTIVITY = "TODAY ACTIVITY";

        public static readonly string ACTION_ALL_ACTIVITY = "ALL ACTIVITY";
        public static readonly string ACTION_TIMER_DETAIL = "TIMER DETAIL";
        public static readonly string ACTION_TIMER_SETTING = "タイマー設定";

        public static readonly string ACTION_STOPWATCH_SETTING = "ストップウォッチ設定";
        public static readonly string ACTION_LOG_IMPORT = "LOG IMPORT";
        public static readonly string ACTION_STOPWATCH_LOG = "STOP WATCH LOG";

        public static readonly string ACTION_LAST_POINT = "LAST POINT";
        public static readonly string ACTION_ALL_POINT = "ALL POINT";

        public static readonly string ACTION_ROUTE_SETTING = "ROUTE SETTING";
        public static readonly string ACTION_GPS_MODE = "GPS MODE";

        public static readonly string ACTION_LAST_DATA = "LAST DATA";
        public static readonly string ACTION_ALL_DATA = "ALL DATA";

        public static readonly string ACTION_STOPWATCH_MODE = "STOPWATCH MODE";

        public static readonly string ACTION_SPEEDMETER = "SPEEDMETER";

        /// <summary>
        /// From here to the end of the class, the ACTION_ values again have no STATE_ field with
        /// the same string.
        /// </summary>
        public static readonly string ACTION_START_SYNC_CALENDAR = "カレンダー同期開始";

        public static readonly string ACTION_LINK_ACCOUNTS = "アカウント連携";
        public static readonly string ACTION_AUTHORIZE_LINK_CALENDAR = "カレンダー連携許可";

        public static readonly string ACTION_SHOW_WEB_GUIDE = "WEBガイド表示";

        public static readonly string ACTION_BLE_TIME_CORRECT_COMPLETE_24H = "BLE時刻合わせ完了(24時間毎)";

        public static readonly string ACTION_TIME_MAY_DIFFER = "時刻不一致確認";

        public static readonly string ACTION_SHOW_PURPOSE_GUIDE = "目的別ガイド表示";

        public static readonly string ACTION_SELF_CHECK_START = "SELF CHECK 開始";

        public static readonly string ACTION_SELF_CHECK_FINISH = "SELF CHECK 完了";
    }

    /// <summary>
    /// Members carry explicit numbers, so a stored or transmitted integer keeps mapping to the same
    /// member even if the declarations are reordered; the values here run from 0 to 3.
    /// </summary>
    public enum AdobeTrackAction
    {
        BLETimeCorrectComplete24H = 0,
        StartBLECommunication = 1,
        PurposeGuide = 2,
        SelfCheckStart = 3,
    }

    /// <summary>
    /// Values run from 0 to 52 without gaps, so casting any integer in that range gives a named
    /// member, while Enum.IsDefined returns false outside it; default(AdobeTrackState) is Splash.
    /// </summary>
    public enum AdobeTrackState
    {
        Splash = 0,
        TermsOfService = 1,
        PrivacyNotice = 2,
        WatchList = 3,
        ConnectionWait = 4,
        BLEConnectionDescription = 5,
        HomeView = 6,
        SettingSuccess = 7,
        StartTutorial = 8,
        FinishTutorial = 9,
        StartWorldTimeSetting = 10,
        StartWorldTimeSwitching = 11,
        StartAlarmSetting = 12,
        StartTimeSignalSetting = 13,
        StartTimerSetting = 14,
        StartReminderSetting = 15,
        UnitSetting = 16,
        ProfileSetting = 17,
        ShareLog = 18,
        TodayActivity = 19,
        AllActivity = 20,
        TimerDetail = 21,
        StopwatchSetting = 22,
        LogImport = 23,
        StopwatchLog = 24,
        LastPoint = 25,
        AllPoint = 26,
        RouteSetting = 27,
        GPSMode = 28,
        LastData = 29,
        AllData = 30,
        StopwatchMode = 31,
        SpeedMeter = 32,
        GuideTimeMode = 33,
        GuideStopWatch = 34,
        GuideDataRecall = 35,
        GuideTimer = 36,
        GuideWorldTime = 37,
        GuideAlarm = 38,
        GuideDetailConnect = 39,
        GuideDetailScheduleTimer = 40,
        ScheduleTimerMode = 41,
        ScheduleTimerSetting = 42,
        CalendarInfo = 43,
        CalendarAccount = 44,
        AllPointDive = 45,
        LastPointDive = 46,
        TideMode = 47,
        ShowPurposeGuideConnect = 48,
        ShowPurposeGuideTide = 49,
        ShowPurposeGuideDive = 50,
        ShowGuideDive = 51,
        SelfCheckLog = 52,
    }

    /// <summary>
    /// Unknown is 0, so an unassigned KindOfConnection field or default(KindOfConnection) reads as
    /// Unknown.
    /// </summary>
    public enum KindOfConnection
    {
        Unknown = 0,
        NewConnect = 1,
        Reconnect = 2,
        FindMe = 3,
        AutoTimeConnect = 4,
        GetTimeConnect = 5,
        Stopwatch = 6,
        LocationPoint = 7,
        LocationIndicator = 8,
        MissionLog = 9,
    }

    /// <summary>
    /// Here 0 is LinkCheck rather than an unknown marker, so an unset ReasonOfConnection cannot be
    /// told apart from LinkCheck.
    /// </summary>
    public enum ReasonOfConnection
    {
        LinkCheck = 0,
        HTCityDstSetting = 1,
        WTCity = 2,
        SwapHTWTCity = 3,
        BLESetting = 4,
        BasicSetting = 5,
        AlarmSetting = 6,
        TimerSetting = 7,
        HandSetSetting = 8,
        CityNameForHarbor = 9,
        STWTargetTimeSetting = 10,
        ProgramTMRSetting = 11,
        STWControl = 12,
        ExerciseSetting = 13,
        TideData = 14,
        SensorSetting = 15,
        ReminderName = 16,
        ReminderSetting = 17,
        CountDownAlarmName = 18,
        CountDownAlarmSetting = 19,
        STWTargetLastTimeSetting = 20,
        CorrectSensor = 21,
        ModeCustomizeSetting = 22,
        ScheduleTimerSetting = 23,
    }

    /// <summary>
    /// Numbering is implicit: OptIn is 0, OptOut 1 and Unknown 2. So default(PrivacyStatus) is
    /// OptIn rather than Unknown, and inserting a member earlier in the list would shift every
    /// later value.
    /// </summary>
    public enum PrivacyStatus
    {
        OptIn,
        OptOut,
        Unknown
    }

    /// <summary>
    /// Implicit numbering makes Always the value 0, so a fresh ApplicationAuthority reports
    /// LocationInfo as Always until something assigns it.
    /// </summary>
    public enum LocationInfoState
    {
        Always,
        InActive,
        Never,
        Temporarily
    }

    /// <summary>
    /// Being a struct, assignment and argument passing copy all three fields; changing the copy
    /// leaves the original unchanged.
    /// </summary>
    public struct ApplicationAuthority
    {
        public bool Notification;
        public bool Photos;
        public LocationInfoState LocationInfo;
    }

    /// <summary>
    /// Three independent flags, all false in a default instance.
    /// </summary>
    public struct PrivactNotice
    {
        public bool Marketing;
        public bool LocationInfo;
        public bool Development;
    }

    /// <summary>
    /// Male is 0, so a default ProfileSetting has Gender Male rather than Unknown.
    /// </summary>
    public enum Gender { Male, Female, Unknown }

    /// <summary>
    /// Fields are plain numbers with no unit or range checks; a default instance has zero height,
    /// weight, birth year, birth month and target steps, and IsActiveMapView false.
    /// </summary>
    public struct ProfileSetting
    {
        public double Height;
        public double Weight;
        public int BirthYear;
        public int BirthMonth;
        public Gender Gender;
        public int TargetSteps;
        public bool IsActiveMapView;
    }

    /// <summary>
    /// Units are free-form strings that are null in a default instance, and nothing here limits
    /// which texts are allowed.
    /// </summary>
    public struct UnitSetting
    {
        public string DistanceUnit;
        public string HeightUnit;
        public string WeightUnit;
    }

    /// <summary>
    /// Na is explicitly 0, so an unset Skdtmr reads as Na.
    /// </summary>
    public enum Skdtmr { Na = 0, Off = 1, On = 2 }

    /// <summary>
    /// Five independent bool flags; a default SelfCheck has every flag false.
    /// </summary>
    public struct SelfCheck
    {
        public bool WatchStatus;
        public bool TimeAjustStatus;
        public bool BattelyStatus;
        public bool SolarStatus;
        public bool HandStatus;
    }
}
