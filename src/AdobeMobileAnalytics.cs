/// AdobeSDKのトラッキング情報取得設定などを行うクラスです
///
namespace AdobeAnalytics
{
    using System.Collections.Generic;
    using AdobeAnalytics.Native;
    using Xamarin.Forms;

    /// <summary>
    /// Adobe SDK インスタンス作成、状態、アクションデータ送信インターフェイス
    /// </summary>
    public class AdobeMobileAnalytics
    {
        /// <summary>
        /// Shared instance, created the first time the class is used. The constructor is public, so
        /// other instances can still be created, and each one resolves its own platform service.
        /// </summary>
        public static AdobeMobileAnalytics Instance { get; } = new AdobeMobileAnalytics();

        /// <summary>
        /// Platform implementation that actually calls the analytics SDK. It is set once in the
        /// constructor and is null when nothing was resolved. In that case each method in this
        /// class returns before doing any work, and GetPrivactState reports Unknown instead.
        /// </summary>
        private readonly IAdobeAnalytics mAdobeAnalytics;

        /// <summary>
        /// 初期化を行うコンストラクタ
        /// </summary>
        public AdobeMobileAnalytics()
        {
            // Xamarin.Forms DependencyService looks up the implementation that the platform
            // project registered. The lookup happens only here, so an implementation registered
            // after this object was built is never used by it.
            this.mAdobeAnalytics = DependencyService.Get<IAdobeAnalytics>();
        }

        /// <summary>
        /// アプリケーションライフサイクルデータを収集する
        /// </summary>
        public void CollectLifecycleData()
        {
            // Same guard as every other method: with no platform service there is nothing to
            // forward to. Otherwise the call is passed on with no arguments.
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            this.mAdobeAnalytics.CollectLifecycleData();
        }

        /// <summary>
        /// ロケーション情報を取得する。
        /// </summary>        
        private void TrackLocation()
        {
            // This private method is reached only through ActionFinishBLEConnection, and only when
            // that method's isTrackLocation flag is true.
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            this.mAdobeAnalytics.TrackLocation();
        }

        /// <summary>
        /// 状態のトラッキング情報を送る
        /// </summary>
        /// <param name="state">トラッキング状態</param>
        /// <param name="customContext">カスタムデータ</param>
        public void TrackState(AdobeTrackState state, Dictionary<string, string> customContext)
        {
            // The guard comes before the switch, so no state name is even looked up when the
            // platform service is missing.
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Stays null for any AdobeTrackState value that has no case below, and that null is
            // what gets passed to the platform service at the end.
            string stateValue = null;
            // Turns the enum value into the page name string the SDK records. Example:
            // AdobeTrackState.HomeView becomes "ホーム画面", and AdobeTrackState.GPSMode becomes "GPS
            // MODE". The Action methods further down take their state names from AdobeConstants,
            // so editing a literal here does not change what they send.
            switch (state)
            {
                case AdobeTrackState.Splash:
                    stateValue = "スプラッシュ";
                    return;
                case AdobeTrackState.TermsOfService:
                    stateValue = "利用規約";
                    return;
                case AdobeTrackState.PrivacyNotice:
                    stateValue = "プライバシーノーティス";
                    return;
                case AdobeTrackState.WatchList:
                    stateValue = "時計一覧";
                    break;

                case AdobeTrackState.ConnectionWait:
                    stateValue = "接続待機";
                    break;

                case AdobeTrackState.BLEConnectionDescription:
                    stateValue = "BLE接続説明";
                    break;

                case AdobeTrackState.HomeView:
                    stateValue = "ホーム画面";
                    break;

                case AdobeTrackState.SettingSuccess:
                    stateValue = "設定成功";
                    break;

                case AdobeTrackState.StartTutorial:
                    stateValue = "チュートリアル開始";
                    break;

                case AdobeTrackState.FinishTutorial:
                    stateValue = "チュートリアル完了";
                    break;

                case AdobeTrackState.StartWorldTimeSetting:
                    stateValue = "ワールドタイム設定開始";
                    break;

                case AdobeTrackState.StartWorldTimeSwitching:
                    stateValue = "ワールドタイム切替開始";
                    break;

                case AdobeTrackState.StartAlarmSetting:
                    stateValue = "アラーム設定開始";
                    break;

                case AdobeTrackState.StartTimeSignalSetting:
                    stateValue = "時報設定開始";
                    break;

                case AdobeTrackState.StartTimerSetting:
                    stateValue = "タイマー設定開始";
                    break;

                case AdobeTrackState.StartReminderSetting:
                    stateValue = "リマインダー設定開始";
                    break;

                case AdobeTrackState.UnitSetting:
                    stateValue = "単位設定";
                    break;

                case AdobeTrackState.ProfileSetting:
                    stateValue = "プロフィール設定";
                    break;

                case AdobeTrackState.ShareLog:
                    stateValue = "SHARE LOG";
                    break;

                case AdobeTrackState.TodayActivity:
                    stateValue = "TODAY ACTIVITY";
                    break;

                case AdobeTrackState.AllActivity:
                    stateValue = "ALL ACTIVITY";
                    break;

                case AdobeTrackState.TimerDetail:
                    stateValue = "TIMER DETAIL";
                    break;

                case AdobeTrackState.StopwatchSetting:
                    stateValue = "ストップウォッチ設定";
                    break;

                case AdobeTrackState.LogImport:
                    stateValue = "LOG IMPORT";
                    break;

                case AdobeTrackState.StopwatchLog:
                    stateValue = "STOP WATCH LOG";
                    break;

                case AdobeTrackState.LastPoint:
                    stateValue = "LAST POINT";
                    break;

                case AdobeTrackState.AllPoint:
                    stateValue = "ALL POINT";
                    break;

                case AdobeTrackState.RouteSetting:
                    stateValue = "ROUTE SETTING";
                    break;

                case AdobeTrackState.GPSMode:
                    stateValue = "GPS MODE";
                    break;

                case AdobeTrackState.LastData:
                    stateValue = "LAST DATA";
                    break;

                case AdobeTrackState.AllData:
                    stateValue = "ALL DATA";
                    break;

                case AdobeTrackState.StopwatchMode:
                    stateValue = "STOPWATCH MODE";
                    break;

                case AdobeTrackState.SpeedMeter:
                    stateValue = "SPEEDOMETER";
                    break;

                case AdobeTrackState.GuideTimeMode:
                    // The Guide labels contain a full-width space between their two words. It is
                    // part of the recorded name, so it must stay exactly as written.
                    stateValue = "ガイド　時刻モード";
                    break;
                case AdobeTrackState.GuideStopWatch:
                    stateValue = "ガイド　ストップウォッチ";
                    break;

                case AdobeTrackState.GuideDataRecall:
                    stateValue = "ガイド　データリコール";
                    break;

                case AdobeTrackState.GuideTimer:
                    stateValue = "ガイド　タイマー";
                    break;

                case AdobeTrackState.GuideWorldTime:
                    stateValue = "ガイド　ワールドタイム";
                    break;

                case AdobeTrackState.GuideAlarm:
                    stateValue = "ガイド　アラーム";
                    break;

                case AdobeTrackState.GuideDetailConnect:
                    stateValue = "ガイド詳細(接続)表示";
                    break;

                case AdobeTrackState.GuideDetailScheduleTimer:
                    stateValue = "ガイド詳細(スケジュールタイマー)表示";
                    break;

                case AdobeTrackState.ScheduleTimerMode:
                    stateValue = "スケジュールタイマーモード";
                    break;

                case AdobeTrackState.ScheduleTimerSetting:
                    stateValue = "スケジュールタイマー設定";
                    break;

                case AdobeTrackState.CalendarInfo:
                    stateValue = "カレンダー情報確認";
                    break;

                case AdobeTrackState.CalendarAccount:
                    stateValue = "カレンダー連携アカウント管理";
                    break;

                // From this case on, the names come from AdobeConstants rather than from literals
                // written here.
                case AdobeTrackState.AllPointDive:
                    stateValue = AdobeConstants.STATE_ALL_POINT_DIVE;
                    break;

                case AdobeTrackState.LastPointDive:
                    stateValue = AdobeConstants.STATE_LAST_POINT_DIVE;
                    break;

                case AdobeTrackState.TideMode:
                    stateValue = AdobeConstants.STATE_TIDE_MODE;
                    break;

                case AdobeTrackState.ShowPurposeGuideConnect:
                    stateValue = AdobeConstants.STATE_SHOW_PURPOSE_GUIDE_CONNECT;
                    break;

                case AdobeTrackState.ShowPurposeGuideTide:
                    stateValue = AdobeConstants.STATE_SHOW_PURPOSE_GUIDE_TIDE;
                    break;

                case AdobeTrackState.ShowPurposeGuideDive:
                    stateValue = AdobeConstants.STATE_SHOW_PURPOSE_GUIDE_DIVE;
                    break;

                case AdobeTrackState.ShowGuideDive:
                    stateValue = AdobeConstants.STATE_SHOW_GUIDE_DIVE;
                    break;

                case AdobeTrackState.SelfCheckLog:
                    stateValue = AdobeConstants.STATE_SELF_CHECK_LOG;
                    break;
            }

            // customContext is passed through unchanged, null included. Unlike TrackAction, this
            // method never adds an "&&events" entry.
            this.mAdobeAnalytics.TrackState(stateValue, customContext);
        }

        /// <summary>
        /// アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="action">アクションのトラッキング情報</param>
        /// <param name="customContext">カスタムデータ</param>        
        public void TrackAction(AdobeTrackAction action, Dictionary<string, string> customContext)
        {
            // The guard runs before the context is touched, so a missing platform service leaves
            // the caller's dictionary unmodified.
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // A null context is replaced so that the cases below can always call Add. A non-null
            // context is the caller's own dictionary, so the entries added below stay in it after
            // this method returns.
            if (customContext == null)
            {
                customContext = new Dictionary<string, string>();
            }

            // Starts as an empty string, not null. An action with no case below is therefore still
            // sent, with an empty name and the caller's context left unchanged.
            string actionValue = "";
            switch (action)
            {
                // Each case takes its action name from AdobeConstants and adds the "&&events" key.
                // Dictionary.Add throws ArgumentException on an existing key. The caller's context
                // must therefore not already hold "&&events", and for this case must not hold
                // "APP_Location_Info" either.
                case AdobeTrackAction.BLETimeCorrectComplete24H:
                    actionValue = AdobeConstants.ACTION_BLE_TIME_CORRECT_COMPLETE_24H;
                    // The location permission value is read from the platform service at the
                    // moment of this call, not cached in this class.
                    customContext.Add("APP_Location_Info", this.mAdobeAnalytics.getLocationPermission());
                    // Event 121 is also what ActionBLETimeCorrectComplete24H sends with this same
                    // action name. That method builds its own context with schedule timer and
                    // count keys instead of the location permission.
                    customContext.Add("&&events", "event121");
                    break;
                case AdobeTrackAction.StartBLECommunication:
                    actionValue = AdobeConstants.ACTION_START_BLE_COMMUNICATION;
                    // The public ActionStartBLECommunication sends this same action name with
                    // event108 by default and adds reason and model keys. Event 122 is also used
                    // by ActionTimeMayDiffer for a different action.
                    customContext.Add("&&events", "event122");
                    break;

                case AdobeTrackAction.PurposeGuide:
                    actionValue = AdobeConstants.ACTION_SHOW_PURPOSE_GUIDE;
                    customContext.Add("&&events", "event123");
                    break;
                case AdobeTrackAction.SelfCheckStart:
                    actionValue = AdobeConstants.ACTION_SELF_CHECK_START;
                    customContext.Add("&&events", "event124");
                    break;
            }

            // Sent exactly once, after the switch, with whatever the context holds at this point.
            this.mAdobeAnalytics.TrackAction(actionValue, customContext);
        }

        /// <summary>
        /// アプリケーションの権限アクションのトラッキング情報を送る
        /// </summary>        
        /// <param name="authority">アプリケーションの権限アクションのトラッキング情報パラメータ</param>
        public void ActionApplicationAuthority(ApplicationAuthority authority)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }
            this.mAdobeAnalytics.ActionApplicationAuthority();
        }

        /// <summary>
        /// 利用規約同意アクションのトラッキング情報を送る
        /// </summary>
        public void ActionTermsOfServiceAgreement()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // A new dictionary is built on every call, as in the methods below, so repeated calls
            // never hit a duplicate key. The fixed value records the agreement, and the event is
            // 101.
            var customContext = new Dictionary<string, string>();
            customContext.Add("terms_of_services", "利用規約同意");
            customContext.Add("&&events", "event101");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_TERMS_OF_SERVICE_AGREEMENT, customContext);
        }

        /// <summary>
        /// プライバシーノーティス確認アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="privacyNotice">プライバシーノーティス確認アクションを伝えるパラメータ</param>
        public void ActionConfirmPrivacyNotice(PrivactNotice privacyNotice)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Each flag becomes a fixed agree or refuse label. Example: Marketing true and
            // Development false produce "マーケティング分析同意" and "データ開発活用拒否", then event102.
            var customContext = new Dictionary<string, string>();
            customContext.Add("Agree_Marketing", privacyNotice.Marketing ? "マーケティング分析同意" : "マーケティング分析拒否");
            customContext.Add("Agree_Development", privacyNotice.Development ? "データ開発活用同意" : "データ開発活用拒否");
            customContext.Add("&&events", "event102");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_CONFIRM_PRIVACY_NOTICE, customContext);
            // Runs after the action has been sent and does not depend on the two flags: the status
            // becomes OptIn even when both answers are refusals. It goes through SetPrivacyState,
            // so the same null guard applies.
            this.SetPrivacyState(PrivacyStatus.OptIn);
        }

        /// <summary>
        /// Guide表示アクションのデータ送信処理を実行する
        /// </summary>
        public void ActionShowGuide()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Only the event key 106 is attached; there is no other data for this action.
            var customContext = new Dictionary<string, string>();
            customContext.Add("&&events", "event106");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_SHOW_GUIDE, customContext);
        }

        /// <summary>
        /// V2 初回時計接続アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="modelName">接続モデル名</param>
        public void ActionFirstClockConnection(string modelName)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            var customContext = new Dictionary<string, string>();
            // modelName is stored exactly as given. A null name becomes a null value rather than
            // an error, because Dictionary accepts null values.
            customContext.Add("model_name", modelName);
            customContext.Add("&&events", "event103");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_FIRST_CLOCK_CONNECTION, customContext);
        }

        /// <summary>
        /// V2 BLE接続開始アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="modelName">接続モデル名</param>
        public void ActionStartBLEConnection(string modelName)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            var customContext = new Dictionary<string, string>();
            // Same layout as ActionFirstClockConnection, but with a different action name and
            // event 104.
            customContext.Add("model_name", modelName);
            customContext.Add("&&events", "event104");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_START_BLE_CONNECTION, customContext);
        }

        /// <summary>
        /// V2 BLE接続成功アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="condition">アプリから時計への接続状態</param>
        /// <param name="isTrackLocation">アプリから時計への接続</param>
        public void ActionFinishBLEConnection(KindOfConnection condition, bool isTrackLocation)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Automatic time connections are not reported as a finished connection. Every other
            // KindOfConnection, Unknown included, sends the action with its label. Example:
            // Reconnect sends condition "再接続" with event105.
            if (condition != KindOfConnection.AutoTimeConnect)
            {
                var customContext = new Dictionary<string, string>();
                customContext.Add("condition", this.ConvertKindOfConnectionToString(condition));
                customContext.Add("&&events", "event105");
                this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_FINISH_BLE_CONNECTION, customContext);
            }

            // This check is independent of the one above. Location can be tracked even for
            // AutoTimeConnect, where no action was sent.
            if (isTrackLocation)
            {
                this.TrackLocation();
            }
        }

        /// <summary>
        /// V2 BLE接続失敗アクションのトラッキング情報を送る
        /// </summary>
        public void ActionFailedBLEConnection()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The failure carries only event 110, with no reason or model name.
            var customContext = new Dictionary<string, string>();
            customContext.Add("&&events", "event110");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_FAILED_BLE_CONNECTION, customContext);
        }

        /// <summary>
        /// V2 BLE通信開始アクション（機能別）のトラッキング情報を送る
        /// </summary>
        /// <param name="modelName">時計のモデル名</param>
        /// <param name="connection">接続理由</param>
        public void ActionStartBLECommunication(string modelName, ReasonOfConnection connection, string events = "event108")
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The reason label comes from ConvertReasonOfConnectionToString, which returns null
            // for any value it does not list; that null is stored as the value. The events
            // parameter defaults to "event108" and callers may pass another event id.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", this.ConvertReasonOfConnectionToString(connection));
            customContext.Add("model_name", modelName);
            customContext.Add("&&events", events);
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_START_BLE_COMMUNICATION, customContext);
        }

        /// <summary>
        /// V2 BLE通信成功アクション（機能別）のトラッキング情報を送る
        /// </summary>
        /// <param name="context">継承字データ</param>
        public void ActionSuccessBLECommunication(Dictionary<string, string> context, string events = "event118")
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The caller's entries are copied into a new dictionary, so their own dictionary is
            // left untouched, unlike in TrackAction. A null context simply means only the event
            // key is sent.
            var customContext = new Dictionary<string, string>();

            if (context != null)
            {
                foreach (var data in context)
                {
                    customContext.Add(data.Key, data.Value);
                }
            }

            // Added after the copy. A context that already contains "&&events" makes Add throw
            // ArgumentException; the default event is event118.
            customContext.Add("&&events", events);
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_SUCCESS_BLE_COMMUNICATION, customContext);
        }

        /// <summary>
        /// V2 BLE通信失敗アクションのトラッキング情報を送る
        /// </summary>
        public void ActionFailedBLECommunication()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // As with the connection failure, only the event key (109) is attached.
            var customContext = new Dictionary<string, string>();
            customContext.Add("&&events", "event109");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_FAILED_BLE_COMMUNICATION, customContext);
        }

        /// <summary>
        /// V2 ホームタイム/セカンドタイムの場所のトラッキング情報を送る
        /// </summary>
        /// <param name="homeTime">ホームタイム</param>
        /// <param name="worldTime">ワールドタイム</param>
        public void ActionStartWorldTimeSetting(string homeTime, string worldTime)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The data is sent through the platform TrackState, not TrackAction. The event key 111
            // and both city names travel as the state's context.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "ワールドタイム設定");
            customContext.Add("home_time_city", homeTime);
            customContext.Add("world_time_city", worldTime);
            customContext.Add("&&events", "event111");
            // Calls the platform service directly, bypassing the public TrackState mapping above,
            // so the state name comes straight from AdobeConstants.
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_START_WORLDTIME_SETTING, customContext);
        }

        /// <summary>
        /// V2 ホームタイム/セカンドタイム切り替えアクションのトラッキング情報を送る
        /// </summary>
        /// <param name="homeTime">ホームタイム</param>
        /// <param name="worldTime">ワールドタイム</param>
        public void ActionStartWorldTimeSwitching(string homeTime, string worldTime)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Same layout as the world time setting method, but with the switching reason label
            // and event 112.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "ワールドタイム切替");
            customContext.Add("home_time_city", homeTime);
            customContext.Add("world_time_city", worldTime);
            customContext.Add("&&events", "event112");
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_START_WORLDTIME_SWITCHING, customContext);
        }

        /// <summary>
        /// V2 アラームアクション情報を送る
        /// </summary>
        /// <param name="alarmNumber">アラーム数 1-5</param>
        public void ActionStartAlarmSeting(int alarmNumber)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Two calls in order: first an action carrying the reason and the count, then a state
            // with no context. alarmNumber is converted with ToString and not range-checked, so 3
            // is sent as "3". No event key is added.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "アラーム設定");
            customContext.Add("set_alarm_num", alarmNumber.ToString());
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_START_ALARM_SETTING, customContext);
            // The state goes out with a null context, not an empty dictionary.
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_START_ALARM_SETTING, null);
        }

        /// <summary>
        /// V2 タイムシグナルアクション情報を送る
        /// </summary>
        public void ActionStartTimeSignalSetting()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Same action-then-state pair as the alarm method, but the action carries only the
            // reason label.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "時報設定");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_START_TIMESIGNAL_SETTING, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_START_TIMESIGNAL_SETTING, null);
        }

        /// <summary>
        /// V2 タイマーアクション情報を送る
        /// </summary>
        public void ActionStartTimerSetting()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Same action-then-state pair. The reason label matches the one in ActionTimerSetting,
            // but both the action and the state come from different AdobeConstants entries.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "タイマー設定");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_START_TIMER_SETTING, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_START_TIMER_SETTING, null);
        }

        /// <summary>
        /// V2 リマインダーアクション情報を送る
        /// </summary>
        public void ActionStartReminderSetting()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Same action-then-state pair as the other setting-start methods, with the reminder
            // reason label.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "リマインダー設定");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_START_REMINDER_SETTING, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_START_REMINDER_SETTING, null);
        }

        /// <summary>
        /// 位置情報利用の取得成功時のトラッキング情報を送る
        /// </summary>
        public void ActionSuccessLocationInfo()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Success carries only event 116.
            Dictionary<string, string> customContext = new Dictionary<string, string>();
            customContext.Add("&&events", "event116");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_SUCCESS_LOCATIONINFO, customContext);
        }

        /// <summary>
        /// 位置情報の取得失敗時のトラッキング情報を送る
        /// </summary>
        public void ActionFailedLocationInfo(string reason)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // reason is stored as given under geo_condition, alongside event 117.
            Dictionary<string, string> customContext = new Dictionary<string, string>();
            customContext.Add("&&events", "event117");
            customContext.Add("geo_condition", reason);
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_FAILED_LOCATIONINFO, customContext);
        }

        /// <summary>
        ///  単位設定トラッキングデータを送る
        /// </summary>
        /// <param name="setting">単位を伝えるトラッキングデータパラメータ</param>
        public void ActionDecidedUnitSetting(UnitSetting setting)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The three unit strings are copied from setting as they are. No event key is added
            // for this action.
            var customContext = new Dictionary<string, string>();
            customContext.Add("distance_unit", setting.DistanceUnit);
            customContext.Add("height_unit", setting.HeightUnit);
            customContext.Add("weight_unit", setting.WeightUnit);
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_DECIDED_UNIT_SETTING, customContext);
        }

        /// <summary>
        /// プロフィール設定トラッキングデータを送る
        /// </summary>
        /// <param name="setting">Profileに設定されたトラッキングデータパラメータ</param>
        public void ActionDecideProfileSetting(ProfileSetting setting)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The numeric profile values are each sent as their ToString text. Example: BirthYear
            // 1990 and BirthMonth 4 become "1990" and "4".
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "プロフィール設定");
            customContext.Add("height", setting.Height.ToString());
            customContext.Add("weight", setting.Weight.ToString());
            customContext.Add("birthyear", setting.BirthYear.ToString());
            customContext.Add("birthmonth", setting.BirthMonth.ToString());
            // The initial "male" is always overwritten, because the default branch covers every
            // value other than Male and Female. Example: any other Gender value gives "unknown".
            var gender = "male";
            switch (setting.Gender)
            {
                case Gender.Male:
                    gender = "male";
                    break;
                case Gender.Female:
                    gender = "female";
                    break;
                default:
                    gender = "unknown";
                    break;

            }

            customContext.Add("gender", gender);
            customContext.Add("target_steps", setting.TargetSteps.ToString());
            // The map view flag is sent as "on" or "off", never as a boolean literal.
            customContext.Add("activity_map_view", setting.IsActiveMapView ? "on" : "off");
            // Like the unit setting, this action carries no event key.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_DECIDED_PROFILE_SETTING, customContext);
        }

        /// <summary>
        /// SHARE LOGのトラッキング情報を送る
        /// </summary>
        public void ActionShareLog()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Both calls get a null context, so only the names are recorded: first the action,
            // then the state. Several methods below follow the same pattern.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_SHARE_LOG, null);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_SHARE_LOG, null);
        }

        /// <summary>
        /// TODAY ACTIVITYのトラッキング情報を送る
        /// </summary>
        public void ActionTodayActivity()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action then state, neither with context.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_TODAY_ACTIVITY, null);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_TODAY_ACTIVITY, null);
        }

        /// <summary>
        /// ALL ACTIVITYのトラッキング情報を送る
        /// </summary>
        public void ActionAllActivity()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action then state, neither with context.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_ALL_ACTIVITY, null);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_ALL_ACTIVITY, null);
        }

        /// <summary>
        /// TIMER DETAILのトラッキング情報を送る
        /// </summary>
        public void ActionTimerDetail()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The action carries the reason label, and the state that follows has no context.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "TIMER DETAIL");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_TIMER_DETAIL, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_TIMER_DETAIL, null);
        }

        /// <summary>
        /// TIMER Settingのトラッキング情報を送る
        /// </summary>
        public void ActionTimerSetting()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action with the timer reason label, then a context-free state. The names differ from
            // those in ActionStartTimerSetting.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "タイマー設定");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_TIMER_SETTING, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_TIMER_SETTING, null);
        }

        /// <summary>
        /// STOP WATCH Settingのトラッキング情報を送る
        /// </summary>
        public void ActionStopwatchSetting()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action with the stopwatch reason label, followed by a context-free state.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "ストップウォッチ設定");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_STOPWATCH_SETTING, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_STOPWATCH_SETTING, null);
        }

        /// <summary>
        /// LOG IMPORTのトラッキング情報を送る
        /// </summary>
        public void ActionLogImport()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action with the reason label, followed by a context-free state.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "LOG IMPORT");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_LOG_IMPORT, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_LOG_IMPORT, null);
        }

        /// <summary>
        /// STOPWATCH LOGの情報を送る
        /// </summary>
        public void ActionStopwatchLog()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action then state, neither with context.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_STOPWATCH_LOG, null);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_STOPWATCH_LOG, null);
        }

        /// <summary>
        /// LAST POINTの情報を送る
        /// </summary>
        public void ActionLastPoint()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action then state, neither with context.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_LAST_POINT, null);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_LAST_POINT, null);
        }

        /// <summary>
        /// ALL POINTの情報を送る
        /// </summary>
        public void ActionAllPoint()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action then state, neither with context.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_ALL_POINT, null);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_ALL_POINT, null);
        }

        /// <summary>
        /// ROUTE SETTINGの情報を送る
        /// </summary>
        public void ActionRouteSetting()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action with the reason label, followed by a context-free state.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "ROUTE SETTING");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_ROUTE_SETTING, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_ROUTE_SETTING, null);
        }

        /// <summary>
        /// GPS MODEの情報を送る
        /// </summary>
        public void ActionGPSMode()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action with the reason label, followed by a context-free state.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "GPS MODE");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_GPS_MODE, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_GPS_MODE, null);
        }

        /// <summary>
        /// LAST DATAの情報を送る
        /// </summary>
        public void ActionLastData()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action then state, neither with context.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_LAST_DATA, null);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_LAST_DATA, null);
        }

        /// <summary>
        /// ALL DATAの情報を送る
        /// </summary>
        public void ActionAllData()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action then state, neither with context.
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_ALL_DATA, null);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_ALL_DATA, null);
        }

        /// <summary>
        /// STOPWATCH MODEの情報を送る
        /// </summary>
        public void ActionStopwatchMode()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Action with the reason label, followed by a context-free state.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "STOPWATCH MODE");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_STOPWATCH_MODE, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_STOPWATCH_MODE, null);
        }

        /// <summary>
        /// SPEEDMETERの情報を送る
        /// </summary>
        public void ActionSpeedMeter()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The label is spelled "SPEEDOMETER", while the constant names read SPEEDMETER. The
            // label string is what is sent.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "SPEEDOMETER");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_SPEEDMETER, customContext);
            this.mAdobeAnalytics.TrackState(AdobeConstants.STATE_SPEEDMETER, null);
        }

        /// <summary>
        /// カレンダー同期開始アクションのトラッキング情報を送る
        /// </summary>
        public void ActionStartSyncCalendar()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Sends an action only, with no state call and no event key.
            var customContext = new Dictionary<string, string>();
            customContext.Add("communication_reason", "カレンダー同期");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_START_SYNC_CALENDAR, customContext);
        }

        /// <summary>
        /// カレンダー連携アカウント数アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="accounts">カレンダー連携アカウント数を伝えるパラメータ</param>
        public void ActionLinkAccounts(int accounts)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // The key contains spaces and must stay exactly as written;
            // ActionBLETimeCorrectComplete24H uses the same key. Example: 2 accounts is sent as
            // "2".
            var customContext = new Dictionary<string, string>();
            customContext.Add("number of accounts", accounts.ToString());
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_LINK_ACCOUNTS, customContext);
        }

        /// <summary>
        /// カレンダー連携許可アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="isAuthorized">カレンダー連携許可可否を伝えるパラメータ</param>
        public void ActionAuthorizeLinkCalendar(bool isAuthorized)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            var customContext = new Dictionary<string, string>();
            // true is sent as "OK" and false as the refusal label, with event 119.
            customContext.Add("calendar_permission", isAuthorized ? "OK" : "許可しない");
            customContext.Add("&&events", "event119");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_AUTHORIZE_LINK_CALENDAR, customContext);
        }

        /// <summary>
        /// Webガイド表示アクションのトラッキング情報を送る
        /// </summary>
        public void ActionShowWebGuide()
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // Only event 120 is attached.
            var customContext = new Dictionary<string, string>();
            customContext.Add("&&events", "event120");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_SHOW_WEB_GUIDE, customContext);
        }

        /// <summary>
        /// 時刻同期完了アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="skdtmr">スケジュールタイマーの設定状態</param>
        /// <param name="accounts">カレンダー連携アカウント数を伝えるパラメータ</param>
        /// <param name="schedules">スケジュール数を伝えるパラメータ</param>
        public void ActionBLETimeCorrectComplete24H(Skdtmr skdtmr, int accounts, int schedules)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            var customContext = new Dictionary<string, string>();
            // The three known Skdtmr values map to "NA", "OFF" and "ON". Any other value adds no
            // skdtmr_config key at all, rather than a default label.
            switch(skdtmr)
            {
                case Skdtmr.Na:
                   customContext.Add("skdtmr_config", "NA");
                    break;
                case Skdtmr.Off:
                    customContext.Add("skdtmr_config", "OFF");
                    break;
                case Skdtmr.On:
                    customContext.Add("skdtmr_config", "ON");
                    break;
            }

            // Example: accounts 2 and schedules 5 add "2" and "5", then event121, the same event
            // TrackAction uses for its BLETimeCorrectComplete24H case.
            customContext.Add("number of accounts", accounts.ToString());
            customContext.Add("number of schedules", schedules.ToString());
            customContext.Add("&&events", "event121");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_BLE_TIME_CORRECT_COMPLETE_24H, customContext);
        }

        /// <summary>
        /// 時刻がずれている可能性がありますアクションのトラッキング情報を送る
        /// </summary>
        /// <param name="syncNow">今すぐ同期を行うかを伝えるパラメータ</param>
        public void ActionTimeMayDiffer(bool syncNow)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // true is sent as "今すぐ同期" and false as "キャンセル". Event 122 is also used by
            // TrackAction's StartBLECommunication case.
            var customContext = new Dictionary<string, string>();
            customContext.Add("time_sync_now", syncNow ? "今すぐ同期" : "キャンセル");
            customContext.Add("&&events", "event122");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_TIME_MAY_DIFFER, customContext);
        }

        /// <summary>
        /// セルフチェック完了アクションのトラッキング情報を送る
        /// </summary>
        /// <param name="selfCheck">セルフチェック完了アクションパラメータを表す</param>
        public void ActionSelfChackResult(SelfCheck selfCheck)
        {
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            // A true flag is reported as "NG" and false as "OK". Example: only SolarStatus true
            // gives solar_status "NG" and the other four "OK". The key strings are sent exactly as
            // spelled, so renaming them changes the recorded keys.
            var customContext = new Dictionary<string, string>();
            customContext.Add("watch_status", selfCheck.WatchStatus ? "NG" : "OK");
            customContext.Add("time_adjust_status", selfCheck.TimeAjustStatus ? "NG" : "OK");
            customContext.Add("battely_status", selfCheck.BattelyStatus ? "NG" : "OK");
            customContext.Add("solar_status", selfCheck.SolarStatus ? "NG" : "OK");
            customContext.Add("hand_status", selfCheck.HandStatus ? "NG" : "OK");
            customContext.Add("&&events", "event125");
            this.mAdobeAnalytics.TrackAction(AdobeConstants.ACTION_SELF_CHECK_FINISH, customContext);
        }

        /// <summary>
        /// 既存ユーザー用
        /// </summary>
        /// <returns>アナリティクスのOPT-OUT状態</returns>
        public PrivacyStatus GetPrivactState()
        {
            // Returns Unknown rather than throwing when no platform service was resolved.
            if (this.mAdobeAnalytics == null)
            {
                return PrivacyStatus.Unknown;
            }

            // Forwarded directly; the value comes entirely from the platform service.
            return this.mAdobeAnalytics.GetPrivactState();
        }

        /// <summary>
        /// アナリティクスデータ送信拒否対応のための関数
        /// </summary>
        /// <param name="status">プライバシー取得状態</param>
        public void SetPrivacyState(PrivacyStatus status)
        {
            // ActionConfirmPrivacyNotice also calls this, with OptIn, after sending its action.
            if (this.mAdobeAnalytics == null)
            {
                return;
            }

            this.mAdobeAnalytics.SetPrivacyState(status);
        }

        /// <summary>
        /// 時計への通信の接続状態を表す文字列
        /// </summary>
        /// <param name="connection">通信タイプ</param>
        /// <returns>文字列タイプ</returns>
        private string ConvertKindOfConnectionToString(KindOfConnection connection)
        {
            // The null start value is never returned, because the default branch covers every
            // value not listed.
            string returnString = null;
            switch (connection)
            {
                // ActionFinishBLEConnection, the only caller here, skips AutoTimeConnect before
                // converting, so this label is not reached through that path.
                case KindOfConnection.AutoTimeConnect:
                    returnString = "自動時刻合わせ";
                    break;
                case KindOfConnection.FindMe:
                    returnString = "携帯探索";
                    break;
                case KindOfConnection.GetTimeConnect:
                    returnString = "手動時刻合わせ";
                    break;
                case KindOfConnection.LocationIndicator:
                    returnString = "ロケーションインジケーター（ロケーションポイント以外）再接続";
                    break;
                case KindOfConnection.LocationPoint:
                    returnString = "ロケーションインジケーター（ロケーションポイント）再接続";
                    break;
                case KindOfConnection.MissionLog:
                    returnString = "ミッションログ再接続";
                    break;
                case KindOfConnection.NewConnect:
                    returnString = "新規接続（アプリに初回登録時）";
                    break;
                case KindOfConnection.Reconnect:
                    returnString = "再接続";
                    break;
                case KindOfConnection.Stopwatch:
                    returnString = "ストップウォッチ再接続";
                    break;
                // Unknown and any value not listed above share the label "不明".
                case KindOfConnection.Unknown:
                default:
                    returnString = "不明";
                    break;
            }

            return returnString;
        }

        /// <summary>
        /// データ通信の接続理由を表す
        /// </summary>
        /// <param name="connection">接続理由</param>
        /// <returns>接続理由表す文字列</returns>
        private string ConvertReasonOfConnectionToString(ReasonOfConnection connection)
        {
            // There is no default branch: a ReasonOfConnection value not listed below leaves this
            // null, and ActionStartBLECommunication then stores that null as communication_reason.
            string returnString = null;
            switch (connection)
            {
                case ReasonOfConnection.LinkCheck:
                    returnString = "リンクチェック";
                    break;
                case ReasonOfConnection.HTCityDstSetting:
                    returnString = "HomeTime都市 DST設定";
                    break;
                case ReasonOfConnection.WTCity:
                    returnString = "WorldTime都市の設定";
                    break;
                case ReasonOfConnection.SwapHTWTCity:
                    returnString = "HT-WT都市入れ替え設定";
                    break;
                case ReasonOfConnection.BLESetting:
                    returnString = "BLE設定";
                    break;
                case ReasonOfConnection.BasicSetting:
                    returnString = "基本設定";
                    break;
                case ReasonOfConnection.AlarmSetting:
                    returnString = "アラーム設定";
                    break;
                case ReasonOfConnection.TimerSetting:
                    returnString = "タイマー設定";
                    break;
                case ReasonOfConnection.HandSetSetting:
                    returnString = "HandSet設定";
                    break;
                case ReasonOfConnection.CityNameForHarbor:
                    returnString = "港都市名設定";
                    break;
                case ReasonOfConnection.STWTargetTimeSetting:
                    returnString = "ストップウォッチ ターゲットタイム設定";
                    break;
                case ReasonOfConnection.ProgramTMRSetting:
                    returnString = "プログラムTMR設定";
                    break;
                case ReasonOfConnection.STWControl:
                    returnString = "ストップウォッチコントロール";
                    break;
                case ReasonOfConnection.ExerciseSetting:
                    returnString = "エクササイズ設定";
                    break;
                case ReasonOfConnection.TideData:
                    returnString = "潮汐データ設定";
                    break;
                case ReasonOfConnection.SensorSetting:
                    returnString = "センサー設定";
                    break;
                case ReasonOfConnection.ReminderName:
                    returnString = "リマインダー名の設定";
                    break;
                case ReasonOfConnection.ReminderSetting:
                    returnString = "リマインダー設定";
                    break;
                case ReasonOfConnection.CountDownAlarmName:
                    returnString = "カウントダウンアラーム名の設定";
                    break;
                case ReasonOfConnection.CountDownAlarmSetting:
                    returnString = "カウントダウンアラーム設定";
                    break;
                case ReasonOfConnection.STWTargetLastTimeSetting:
                    returnString = "ストップウォッチ ラストタイム設定";
                    break;
                case ReasonOfConnection.CorrectSensor:
                    returnString = "カレントセンサー設定";
                    break;
                case ReasonOfConnection.ModeCustomizeSetting:
                    returnString = "モードカスタマイズ設定";
                    break;
                case ReasonOfConnection.ScheduleTimerSetting:
                    returnString = "スケジュールタイマー設定";
                    break;
            }

            // Example: SwapHTWTCity returns "HT-WT都市入れ替え設定", which ActionStartBLECommunication
            // sends under communication_reason.
            return returnString;
        }
    }
}
