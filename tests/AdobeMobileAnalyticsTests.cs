/*
 * Runs each public call of AdobeMobileAnalytics.Instance and compares the hits that the registered
 * AdobeAnalyticsPlatform recorded with the exact expected lines. The constructor calls
 * PlatformServices.Init so that DependencyService can resolve the registration. It then resets the
 * platform's hit list, privacy status and location permission, because the singleton analytics
 * object and the resolved platform carry state from one test to the next. Each expected line
 * follows Send's format: the kind, the name if there is one, then the context entries in order,
 * joined by " | ".
 */
namespace Tests
{
    using System.Collections.Generic;
    using AdobeAnalytics;
    using AdobeAnalytics.Native;
    using Stubs;
    using Xamarin.Forms;
    using Xunit;

    /// <summary>
    /// Runs each tracking call through AdobeMobileAnalytics as the app joins it, and reads the hits
    /// that the registered platform stand-in sent. All tests share that stand-in, so they stay in
    /// this one class, which xunit runs one test at a time.
    /// </summary>
    public class AdobeMobileAnalyticsTests
    {
        /// <summary>
        /// The process-wide singleton, so every test drives the same object.
        /// </summary>
        private readonly AdobeMobileAnalytics analytics;

        /// <summary>
        /// The cast holds only while the registration for IAdobeAnalytics is
        /// AdobeAnalyticsPlatform; Hits and LocationPermission are reachable only through it.
        /// </summary>
        private readonly AdobeAnalyticsPlatform platform;

        /// <summary>
        /// xunit builds a new instance for each test, so this reset runs before every test.
        /// </summary>
        public AdobeMobileAnalyticsTests()
        {
            // Must come before DependencyService.Get, which needs Device.PlatformServices to list
            // the assemblies it searches for registrations.
            PlatformServices.Init();
            this.analytics = AdobeMobileAnalytics.Instance;
            this.platform = (AdobeAnalyticsPlatform)DependencyService.Get<IAdobeAnalytics>();
            // Drops the hits left by the previous test, since the platform object is shared.
            this.platform.Hits.Clear();
            // OptOutStopsSending leaves the status at OptOut, under which Send records nothing.
            this.platform.SetPrivacyState(PrivacyStatus.OptIn);
            // TrackActionAddsLocationPermissionAndEvent sets "Always". With null, the other tests
            // expect no APP_Location_Info entry.
            this.platform.LocationPermission = null;
        }

        /// <summary>
        /// Assert.Equal compares the sequences item by item and in order. A call with no arguments
        /// therefore asserts that nothing was sent.
        /// </summary>
        private void AssertSent(params string[] hits)
        {
            Assert.Equal(hits, this.platform.Hits);
        }

        /// <summary>
        /// The enum member name HomeView is not the name sent; the hit carries the report name,
        /// followed by the caller's context entry.
        /// </summary>
        [Fact]
        public void TrackStateSendsTheScreenUnderItsReportName()
        {
            this.analytics.TrackState(AdobeTrackState.HomeView, new Dictionary<string, string> { { "k", "v" } });
            this.AssertSent("state | ホーム画面 | k=v");
        }

        /// <summary>
        /// Only the last call produces a hit. The three consent-related screens and Splash send
        /// nothing.
        /// </summary>
        [Fact]
        public void TrackStateSkipsTheConsentScreensAndSendsConstantNames()
        {
            this.analytics.TrackState(AdobeTrackState.Splash, null);
            this.analytics.TrackState(AdobeTrackState.TermsOfService, null);
            this.analytics.TrackState(AdobeTrackState.PrivacyNotice, null);
            this.analytics.TrackState(AdobeTrackState.AllPointDive, null);
            this.AssertSent("state | ALL POINT(DIVE)");
        }

        /// <summary>
        /// Fixes the entry order: the caller's context first, then APP_Location_Info taken from the
        /// platform's permission, then the &amp;&amp;events entry.
        /// </summary>
        [Fact]
        public void TrackActionAddsLocationPermissionAndEvent()
        {
            this.platform.LocationPermission = "Always";
            this.analytics.TrackAction(AdobeTrackAction.BLETimeCorrectComplete24H, new Dictionary<string, string> { { "k", "v" } });
            this.AssertSent("action | BLE時刻合わせ完了(24時間毎) | k=v | APP_Location_Info=Always | &&events=event121");
        }

        /// <summary>
        /// A null context still yields the &amp;&amp;events entry, and each action has its own
        /// event number, for example event122 to event124 here.
        /// </summary>
        [Fact]
        public void TrackActionWithNullContextStillSendsItsEvent()
        {
            this.analytics.TrackAction(AdobeTrackAction.StartBLECommunication, null);
            this.analytics.TrackAction(AdobeTrackAction.PurposeGuide, null);
            this.analytics.TrackAction(AdobeTrackAction.SelfCheckStart, null);
            this.AssertSent(
                "action | BLE通信開始 | &&events=event122",
                "action | 目的別ガイド表示 | &&events=event123",
                "action | SELF CHECK 開始 | &&events=event124");
        }

        /// <summary>
        /// No name and no context, so the line is the kind alone.
        /// </summary>
        [Fact]
        public void CollectLifecycleDataSendsLifecycleHit()
        {
            this.analytics.CollectLifecycleData();
            this.AssertSent("lifecycle");
        }

        /// <summary>
        /// The expected hit matches what the platform's own ActionApplicationAuthority builds: the
        /// action kind and the constant name, with no entries.
        /// </summary>
        [Fact]
        public void ActionApplicationAuthoritySendsAuthorityAction()
        {
            this.analytics.ActionApplicationAuthority(new ApplicationAuthority());
            this.AssertSent("action | アプリ権限");
        }

        /// <summary>
        /// Development = false gives the deny label while Marketing = true gives the agree label.
        /// The status read back afterwards is OptIn.
        /// </summary>
        [Fact]
        public void ConsentFlowSendsAgreementAndNoticeThenOptsIn()
        {
            this.analytics.ActionTermsOfServiceAgreement();
            this.analytics.ActionConfirmPrivacyNotice(new PrivactNotice { Marketing = true, Development = false });
            this.AssertSent(
                "action | 利用規約同意 | terms_of_services=利用規約同意 | &&events=event101",
                "action | プライバシーノーティス確認 | Agree_Marketing=マーケティング分析同意 | Agree_Development=データ開発活用拒否 | &&events=event102");
            Assert.Equal(PrivacyStatus.OptIn, this.analytics.GetPrivactState());
        }

        /// <summary>
        /// The OptOut set through analytics reaches the platform, whose Send returns early, so the
        /// list stays empty.
        /// </summary>
        [Fact]
        public void OptOutStopsSending()
        {
            this.analytics.SetPrivacyState(PrivacyStatus.OptOut);
            this.analytics.ActionShowGuide();
            Assert.Equal(PrivacyStatus.OptOut, this.analytics.GetPrivactState());
            this.AssertSent();
        }

        /// <summary>
        /// The notice hit is absent because it is sent while the status is still OptOut. Only the
        /// status change that follows lets the guide hit through.
        /// </summary>
        [Fact]
        public void ConfirmPrivacyNoticeSendsUnderPriorStateThenTurnsSendingOn()
        {
            this.analytics.SetPrivacyState(PrivacyStatus.OptOut);
            this.analytics.ActionConfirmPrivacyNotice(new PrivactNotice { Marketing = true, Development = true });
            this.analytics.ActionShowGuide();
            this.AssertSent("action | ガイド表示 | &&events=event106");
        }

        [Fact]
        public void GuidesSendTheirEvents()
        {
            this.analytics.ActionShowGuide();
            this.analytics.ActionShowWebGuide();
            this.AssertSent("action | ガイド表示 | &&events=event106", "action | WEBガイド表示 | &&events=event120");
        }

        /// <summary>
        /// Model names go in as model_name, and the Reconnect kind becomes a condition label. A
        /// failure carries only its event.
        /// </summary>
        [Fact]
        public void BLEConnectionSendsItsSteps()
        {
            this.analytics.ActionFirstClockConnection("GW");
            this.analytics.ActionStartBLEConnection("GW");
            this.analytics.ActionFinishBLEConnection(KindOfConnection.Reconnect, false);
            this.analytics.ActionFailedBLEConnection();
            this.AssertSent(
                "action | 初回時計接続 | model_name=GW | &&events=event103",
                "action | BLE接続開始 | model_name=GW | &&events=event104",
                "action | BLE接続完了 | condition=再接続 | &&events=event105",
                "action | BLE接続失敗 | &&events=event110");
        }

        /// <summary>
        /// With the flag true, a location hit follows each call. That includes AutoTimeConnect,
        /// whose own action hit is not sent. With false, as in BLEConnectionSendsItsSteps, no
        /// location hit appears.
        /// </summary>
        [Fact]
        public void FinishBLEConnectionSkipsAutoTimeConnectAndTracksLocationAfter()
        {
            this.analytics.ActionFinishBLEConnection(KindOfConnection.AutoTimeConnect, true);
            this.analytics.ActionFinishBLEConnection(KindOfConnection.NewConnect, true);
            this.AssertSent(
                "location",
                "action | BLE接続完了 | condition=新規接続（アプリに初回登録時） | &&events=event105",
                "location");
        }

        /// <summary>
        /// communication_reason comes before model_name. On success the caller's dictionary is
        /// passed through ahead of the event.
        /// </summary>
        [Fact]
        public void BLECommunicationSendsItsSteps()
        {
            this.analytics.ActionStartBLECommunication("GW", ReasonOfConnection.AlarmSetting);
            this.analytics.ActionSuccessBLECommunication(new Dictionary<string, string> { { "k", "v" } });
            this.analytics.ActionFailedBLECommunication();
            this.AssertSent(
                "action | BLE通信開始 | communication_reason=アラーム設定 | model_name=GW | &&events=event108",
                "action | BLE通信成功 | k=v | &&events=event118",
                "action | BLE通信失敗 | &&events=event109");
        }

        /// <summary>
        /// These are sent with the state kind, not the action kind, and they still carry an event
        /// entry after both cities.
        /// </summary>
        [Fact]
        public void WorldTimeSendsStatesWithBothCities()
        {
            this.analytics.ActionStartWorldTimeSetting("TYO", "LON");
            this.analytics.ActionStartWorldTimeSwitching("TYO", "LON");
            this.AssertSent(
                "state | ワールドタイム設定開始 | communication_reason=ワールドタイム設定 | home_time_city=TYO | world_time_city=LON | &&events=event111",
                "state | ワールドタイム切替開始 | communication_reason=ワールドタイム切替 | home_time_city=TYO | world_time_city=LON | &&events=event112");
        }

        /// <summary>
        /// Each setting start sends an action with its context, then a state under the same name.
        /// Only the alarm start adds a count, here 3 as set_alarm_num=3.
        /// </summary>
        [Fact]
        public void SettingStartsSendActionThenState()
        {
            this.analytics.ActionStartAlarmSeting(3);
            this.analytics.ActionStartTimeSignalSetting();
            this.analytics.ActionStartTimerSetting();
            this.analytics.ActionStartReminderSetting();
            this.AssertSent(
                "action | アラーム設定開始 | communication_reason=アラーム設定 | set_alarm_num=3",
                "state | アラーム設定開始",
                "action | 時報設定開始 | communication_reason=時報設定",
                "state | 時報設定開始",
                "action | タイマー設定開始 | communication_reason=タイマー設定",
                "state | タイマー設定開始",
                "action | リマインダー設定開始 | communication_reason=リマインダー設定",
                "state | リマインダー設定開始");
        }

        /// <summary>
        /// On failure the reason is placed after the &amp;&amp;events entry, not before it as in
        /// the other actions.
        /// </summary>
        [Fact]
        public void LocationResultSendsSuccessOrFailure()
        {
            this.analytics.ActionSuccessLocationInfo();
            this.analytics.ActionFailedLocationInfo("timeout");
            this.AssertSent(
                "action | 位置情報取得成功 | &&events=event116",
                "action | 位置情報取得失敗 | &&events=event117 | geo_condition=timeout");
        }

        /// <summary>
        /// Numbers are written in decimal, Gender.Male becomes "male", and IsActiveMapView true
        /// becomes "on".
        /// </summary>
        [Fact]
        public void DecidedSettingsSendUnitsAndProfile()
        {
            this.analytics.ActionDecidedUnitSetting(new UnitSetting { DistanceUnit = "km", HeightUnit = "cm", WeightUnit = "kg" });
            this.analytics.ActionDecideProfileSetting(new ProfileSetting { Height = 170, Weight = 60, BirthYear = 1990, BirthMonth = 4, Gender = Gender.Male, TargetSteps = 8000, IsActiveMapView = true });
            this.AssertSent(
                "action | 単位設定決定 | distance_unit=km | height_unit=cm | weight_unit=kg",
                "action | プロフィール設定決定 | communication_reason=プロフィール設定 | height=170 | weight=60 | birthyear=1990 | birthmonth=4 | gender=male | target_steps=8000 | activity_map_view=on");
        }

        /// <summary>
        /// A default ProfileSetting sends zero for every number and "off" for the map view.
        /// Gender.Female and Gender.Unknown each get their own lowercase label.
        /// </summary>
        [Fact]
        public void ProfileSettingLabelsOtherGendersAndMapViewOff()
        {
            this.analytics.ActionDecideProfileSetting(new ProfileSetting { Gender = Gender.Female });
            this.analytics.ActionDecideProfileSetting(new ProfileSetting { Gender = Gender.Unknown });
            this.AssertSent(
                "action | プロフィール設定決定 | communication_reason=プロフィール設定 | height=0 | weight=0 | birthyear=0 | birthmonth=0 | gender=female | target_steps=0 | activity_map_view=off",
                "action | プロフィール設定決定 | communication_reason=プロフィール設定 | height=0 | weight=0 | birthyear=0 | birthmonth=0 | gender=unknown | target_steps=0 | activity_map_view=off");
        }

        /// <summary>
        /// Every call sends an action and then a state with the same name. Some actions add a
        /// communication_reason entry and the others send none.
        /// </summary>
        [Fact]
        public void ScreenPairsSendActionThenState()
        {
            this.analytics.ActionShareLog();
            this.analytics.ActionTodayActivity();
            this.analytics.ActionAllActivity();
            this.analytics.ActionTimerDetail();
            this.analytics.ActionTimerSetting();
            this.analytics.ActionStopwatchSetting();
            this.analytics.ActionLogImport();
            this.analytics.ActionStopwatchLog();
            this.analytics.ActionLastPoint();
            this.analytics.ActionAllPoint();
            this.analytics.ActionRouteSetting();
            this.analytics.ActionGPSMode();
            this.analytics.ActionLastData();
            this.analytics.ActionAllData();
            this.analytics.ActionStopwatchMode();
            this.analytics.ActionSpeedMeter();
            this.AssertSent(
                "action | SHARE LOG", "state | SHARE LOG",
                "action | TODAY ACTIVITY", "state | TODAY ACTIVITY",
                "action | ALL ACTIVITY", "state | ALL ACTIVITY",
                "action | TIMER DETAIL | communication_reason=TIMER DETAIL", "state | TIMER DETAIL",
                "action | タイマー設定 | communication_reason=タイマー設定", "state | タイマー設定",
                "action | ストップウォッチ設定 | communication_reason=ストップウォッチ設定", "state | ストップウォッチ設定",
                "action | LOG IMPORT | communication_reason=LOG IMPORT", "state | LOG IMPORT",
                "action | STOP WATCH LOG", "state | STOP WATCH LOG",
                "action | LAST POINT", "state | LAST POINT",
                "action | ALL POINT", "state | ALL POINT",
                "action | ROUTE SETTING | communication_reason=ROUTE SETTING", "state | ROUTE SETTING",
                "action | GPS MODE | communication_reason=GPS MODE", "state | GPS MODE",
                "action | LAST DATA", "state | LAST DATA",
                "action | ALL DATA", "state | ALL DATA",
                "action | STOPWATCH MODE | communication_reason=STOPWATCH MODE", "state | STOPWATCH MODE",
                "action | SPEEDMETER | communication_reason=SPEEDOMETER", "state | SPEEDMETER");
        }

        /// <summary>
        /// The accounts key contains spaces, as in "number of accounts=2". Both permission answers
        /// send event119; true gives "OK" and false gives a different label.
        /// </summary>
        [Fact]
        public void CalendarSendsSyncAccountsAndPermission()
        {
            this.analytics.ActionStartSyncCalendar();
            this.analytics.ActionLinkAccounts(2);
            this.analytics.ActionAuthorizeLinkCalendar(true);
            this.analytics.ActionAuthorizeLinkCalendar(false);
            this.AssertSent(
                "action | カレンダー同期開始 | communication_reason=カレンダー同期",
                "action | アカウント連携 | number of accounts=2",
                "action | カレンダー連携許可 | calendar_permission=OK | &&events=event119",
                "action | カレンダー連携許可 | calendar_permission=許可しない | &&events=event119");
        }

        /// <summary>
        /// Both answers of ActionTimeMayDiffer send event122 and differ only in the time_sync_now
        /// label.
        /// </summary>
        [Fact]
        public void TimeSyncSendsCompletionAndMayDiffer()
        {
            this.analytics.ActionBLETimeCorrectComplete24H(Skdtmr.On, 2, 5);
            this.analytics.ActionTimeMayDiffer(true);
            this.analytics.ActionTimeMayDiffer(false);
            this.AssertSent(
                "action | BLE時刻合わせ完了(24時間毎) | skdtmr_config=ON | number of accounts=2 | number of schedules=5 | &&events=event121",
                "action | 時刻不一致確認 | time_sync_now=今すぐ同期 | &&events=event122",
                "action | 時刻不一致確認 | time_sync_now=キャンセル | &&events=event122");
        }

        /// <summary>
        /// Split(" | ")[2] takes the third part of each hit. For "action | name | skdtmr_config=NA
        /// | ..." that is the first context entry, which works only because the name holds no " |
        /// ".
        /// </summary>
        [Fact]
        public void TimeSyncLabelsEachScheduleTimerState()
        {
            this.analytics.ActionBLETimeCorrectComplete24H(Skdtmr.Na, 0, 0);
            this.analytics.ActionBLETimeCorrectComplete24H(Skdtmr.Off, 0, 0);
            this.analytics.ActionBLETimeCorrectComplete24H(Skdtmr.On, 0, 0);
            Assert.Equal(
                new[] { "skdtmr_config=NA", "skdtmr_config=OFF", "skdtmr_config=ON" },
                this.platform.Hits.ConvertAll(hit => hit.Split(" | ")[2]));
        }

        /// <summary>
        /// Only SolarStatus is true, and it is the one reported NG. The flags left false are all
        /// reported OK.
        /// </summary>
        [Fact]
        public void SelfCheckReportsEachFlagAsNGOrOK()
        {
            this.analytics.ActionSelfChackResult(new SelfCheck { SolarStatus = true });
            this.AssertSent("action | SELF CHECK 完了 | watch_status=OK | time_adjust_status=OK | battely_status=OK | solar_status=NG | hand_status=OK | &&events=event125");
        }
    }
}
