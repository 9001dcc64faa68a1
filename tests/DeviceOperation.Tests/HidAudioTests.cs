/*
 * Runs the device layer against simulated recorders plugged in through a shared fixture. It covers
 * author ID reads, writes and change notices, button event delivery and its on/off control,
 * Directrec button customization and volume control, audio and LED control, and the pairing of
 * each recorder with its microphone and speaker endpoints. Library calls go through fixture.OnUi
 * so they run on the UI thread. Presses, setting-change notices and unplugs come from the
 * simulated bus on the test thread. Asynchronous effects are polled with fixture.WaitFor under a
 * time limit.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DSS.DeviceOperation;
using weltaro;
using Xunit;

namespace DSS.DeviceOperation.Tests
{
	/// <summary>
	/// 作者ID（ダイレクトレック）、ボタン通知、ダイレクトレック設定、オーディオ制御、マイク・スピーカーの対応付け
	/// </summary>
	[Collection("Device manager")]
	public class HidAudioTests : IDisposable
	{
		/// <summary>
		/// Mode values handed to fixture.Plug: the Directrec tests use ModeHid and the ODI
		/// recorders use ModeComposite.
		/// </summary>
		private const uint ModeHid = 2;
		private const uint ModeComposite = 4;
		/// <summary>
		/// Category and item passed to SimulatedBus.ChangeSetting to raise the notice that
		/// Directrec button customization changed, after which the tests expect the library to read
		/// the buttons' functions again.
		/// </summary>
		private const ushort ChangeDirectrec = 4;
		private const ushort ButtonCustomize = 0x000F;

		/// <summary>
		/// Shared by every class in the "Device manager" collection, so its controller and
		/// simulated bus outlive a single test and leftovers must be cleared in Dispose.
		/// </summary>
		private readonly DeviceManagerFixture fixture;

		public HidAudioTests(DeviceManagerFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>
		/// xUnit calls this after every test; unplugging all devices keeps one test's endpoints and
		/// notifications from reaching the next.
		/// </summary>
		public void Dispose()
		{
			fixture.UnplugAll();
		}

		[Fact]
		public void J4_AuthorIdOfADirectrecIsReadWrittenAndAnnounced()
		{
			COLDMDevice dm;
			// Plug returns both the library's Device and the simulator-side handle dm, whose
			// Device.GetValue shows what actually reached the simulated hardware.
			Device dev = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0001", ModeHid, out dm);
			List<string> announced = new List<string>();
			// The handler runs on the UI side while the test polls from its own thread, so both
			// touch the list only under its lock.
			fixture.OnUi(() => dev.AuthorIDChangeNotify += (s, e) => { lock (announced) { announced.Add(e.authorID); } });

			// The simulator's default author ID is read before any write.
			Assert.Equal("OLYMPUS", fixture.OnUi(() => { string id; dev.GetAuthorID(out id); return id; }));
			// A long ID and a one-character ID: each must reach the device, read back unchanged
			// and be announced within five seconds.
			foreach (string id in new[] { "DICTATOR01", "B" })
			{
				Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => dev.SetAuthorID(id)));
				Assert.Equal(id, dm.Device.GetValue("AuthorID"));
				Assert.Equal(id, fixture.OnUi(() => { string read; dev.GetAuthorID(out read); return read; }));
				Assert.True(fixture.WaitFor(() => { lock (announced) { return announced.Contains(id); } }, 5000));
			}
			// An empty ID and a 17-character one are refused with ERR_INVALID_ARG_RANGE, and the
			// following check shows the refused writes left the last accepted value "B" on the
			// device.
			Assert.Equal(ResultCode.ERR_INVALID_ARG_RANGE, fixture.OnUi(() => dev.SetAuthorID("")));
			Assert.Equal(ResultCode.ERR_INVALID_ARG_RANGE, fixture.OnUi(() => dev.SetAuthorID("AUTHOR-ID-17BYTES")));
			Assert.Equal("B", dm.Device.GetValue("AuthorID"));
		}

		[Fact]
		public void J5_ButtonPushAndReleaseReachTheApplicationUntilStopped()
		{
			COLDMDevice dm;
			Device dev = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0002", ModeHid, out dm);
			// Subscribing before the first press means no event can be missed.
			List<ButtonEventArgs> events = Listen(dev);

			// The StatusNotify press is not expected as an application event; only the Rec push
			// and release are counted.
			SimulatedBus.PressButton(dm, (uint)ButtonNotifyButtonKind.StatusNotify);
			SimulatedBus.PressButton(dm, (uint)ButtonNotifyButtonKind.ButtonRec);
			SimulatedBus.ReleaseButton(dm, (uint)ButtonNotifyButtonKind.ButtonRec);
			// Waiting for two events and then settling before asserting the exact count catches
			// any late third event, such as a forwarded StatusNotify.
			Assert.True(fixture.WaitFor(() => Count(events) >= 2, 5000));
			fixture.Settle();
			Assert.Equal(2, Count(events));
			Assert.Contains(events, e => e.ButtonMessage == ButtonNotifyButtonKind.ButtonRec && e.EventType == ButtonNotifyEventKind.PushButton);
			Assert.Contains(events, e => e.ButtonMessage == ButtonNotifyButtonKind.ButtonRec && e.EventType == ButtonNotifyEventKind.ReleaseButton);

			// 通知を止める・ストレージのモードだけに許す（HID モードの機器には届かない）・再開
			fixture.OnUi(() => dev.SetButtonEventControl(false, 0x0E));
			Assert.False(Delivered(dm, events, ButtonNotifyButtonKind.ButtonPlay, 1000));
			// Mask 0x01 lacks the bit of ModeHid (2) while 0x0E has it, so only the following call
			// lets this HID-mode device's press through.
			fixture.OnUi(() => dev.SetButtonEventControl(true, 0x01));
			Assert.False(Delivered(dm, events, ButtonNotifyButtonKind.ButtonPlay, 1000));
			fixture.OnUi(() => dev.SetButtonEventControl(true, 0x0E));
			Assert.True(Delivered(dm, events, ButtonNotifyButtonKind.ButtonPlay));

			// ファイルダウンローダー用の設定で通知登録が解除され、ダイレクトレックⅡは止めていたボリュームコントロールが戻る
			fixture.OnUi(() => dev.ResetDeviceSettingForFileDownloader());
			Assert.False(Delivered(dm, events, ButtonNotifyButtonKind.ButtonStop, 1000));
			Assert.Equal(1u, Convert.ToUInt32(dm.Device.GetValue("IOLDMDirectrecConfiguration3.VolumeControl")));
		}

		[Fact]
		public void J6_DirectrecConfigurationButtonsAndVolumeControl()
		{
			COLDMDevice dm;
			Device dev = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0003", ModeHid, out dm);
			// Directrec-only operations go through the Directrec object reached from the HID side
			// of the device.
			DirectrecDevice dr = dev.hidDev.directrecDev;

			DirectrecConfigurationInfo conf = null;
			// The expected defaults below come from the simulated DR-2200; its 17 function-list
			// entries match the 17 customizable buttons read next.
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr.GetDirectrecConfigurationInfo(out conf)));
			Assert.Equal("OLYMPUS", conf.userID);
			Assert.Equal(DrBeepSound.Volume2, conf.beepSound);
			Assert.True(conf.buttonClick);
			Assert.True(conf.trackBall);
			Assert.Equal(3u, conf.sensitivity);
			Assert.Equal(2u, conf.ClickLockSensitivity);
			Assert.Equal(17, conf.functionList.Length);
			Assert.Contains(conf.functionList, f => f.buttonID == ButtonID.CustomA && f.functionID == DirectrecFunctionID.Application);

			ButtonID[] buttons = null;
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr.GetCustomizableButtons(out buttons)));
			Assert.Equal(17, buttons.Length);
			Assert.Contains(ButtonID.Insert, buttons);
			DirectrecFunctionID[] functions = null;
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr.GetSupportFunctions(out functions)));
			Assert.Equal(23, functions.Length);
			Assert.Contains(DirectrecFunctionID.Func_E, functions);

			DirectrecFunctionID function = DirectrecFunctionID.Disable;
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr.GetCurrentFunction(ButtonID.Insert, out function)));
			Assert.Equal(DirectrecFunctionID.InsertRec, function);
			// Erase has no current function on this device, so the lookup answers NotFound.
			Assert.Equal(ResultCode.NotFound, fixture.OnUi(() => dr.GetCurrentFunction(ButtonID.Erase, out function)));

			Assert.True(fixture.OnUi(() => dr.IsClickLockSettingSupported()));
			uint clickLock = 0;
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr.GetClickLockSetting(out clickLock)));
			Assert.Equal(2u, clickLock);

			// 他のアプリがボタンを変え（変更通知で読み直す）、リセットで工場出荷値に戻る（リセットの変更通知で読み直す）
			Func<DirectrecFunctionID> recFunction = () => fixture.OnUi(() => { DirectrecFunctionID f; dr.GetCurrentFunction(ButtonID.Rec, out f); return f; });
			// The change is written through the simulator's interface as another application
			// would, and the test relies on the notice raised next for the library to read it
			// again.
			CustomizeButton(dm, ButtonID.Rec, DirectrecFunctionID.Application);
			SimulatedBus.ChangeSetting(dm, ChangeDirectrec, ButtonCustomize);
			Assert.True(fixture.WaitFor(() => recFunction() == DirectrecFunctionID.Application, 5000));
			// After the reset the Rec button must be back to Rec, and the device must have
			// recorded a ResetButtonCustomize commit.
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr.ResetButtonCustomize()));
			Assert.True(fixture.WaitFor(() => recFunction() == DirectrecFunctionID.Rec, 5000));
			Assert.Contains("IOLDMDirectrecConfiguration3.ResetButtonCustomize", dm.Device.Commits);

			// ダイレクトレックⅡは接続時にボリュームコントロールを止め、元に戻せる（戻すのは一度だけ）
			Assert.Equal(0u, Convert.ToUInt32(dm.Device.GetValue("IOLDMDirectrecConfiguration3.VolumeControl")));
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr.ResetVolumeControl()));
			Assert.Equal(1u, Convert.ToUInt32(dm.Device.GetValue("IOLDMDirectrecConfiguration3.VolumeControl")));
			Assert.Equal(ResultCode.UnSupportInterFace, fixture.OnUi(() => dr.ResetVolumeControl()));
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr.DisableVolumeControl()));
			Assert.Equal(0u, Convert.ToUInt32(dm.Device.GetValue("IOLDMDirectrecConfiguration3.VolumeControl")));

			// トラックボールのない DR-2100、クリックロックのないファームウェア
			SimulatedDevice sim = new SimulatedDevice(SimulatedDeviceKind.Directrec, "DR-2100", "DR0004");
			sim.SetDefault("IOLDMDirectrecConfiguration3.BeepSound", 0u);
			sim.SetDefault("IOLDMDirectrecConfiguration3.ButtonClickSuppression", 0u);
			sim.SetDefault("IOLDMDirectrecConfiguration3.ClickLock", new COMException("not supported", unchecked((int)0x8005000D)));
			// dm now points at the DR-2100; the earlier DR-2200 stays plugged until Dispose.
			DirectrecDevice dr2100 = fixture.Plug(sim, ModeHid, out dm).hidDev.directrecDev;
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => dr2100.GetDirectrecConfigurationInfo(out conf)));
			Assert.Equal(DrBeepSound.OFF, conf.beepSound);
			Assert.False(conf.buttonClick);
			Assert.False(conf.trackBall);
			Assert.False(fixture.OnUi(() => dr2100.IsClickLockSettingSupported()));
		}

		[Fact]
		public void J7_AudioControlOfADirectrecIIAndAnOdiRecorder()
		{
			COLDMDevice dr;
			// Audio control of the DR-2200 comes first; the ODI recorder is plugged later in the
			// same test.
			AudioDevice audio = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0005", ModeHid, out dr).audioDev;

			AudioRecSense sense = AudioRecSense.UnSupport;
			// Each sense value is written and read back on the same device.
			foreach (AudioRecSense value in new[] { AudioRecSense.Conference, AudioRecSense.VoiceRecognitionOrCloseTalk })
			{
				Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.SetMicSense(value)));
				Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.GetMicSense(out sense)));
				Assert.Equal(value, sense);
			}
			LEDControlMode mode = LEDControlMode.UnSupport;
			Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.GetLEDControlMode(out mode)));
			// The default LED control mode is Device; after switching to Command the device holds
			// 1.
			Assert.Equal(LEDControlMode.Device, mode);
			Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.SetLEDControlMode(LEDControlMode.Command)));
			Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.GetLEDControlMode(out mode)));
			Assert.Equal(LEDControlMode.Command, mode);
			Assert.Equal(1u, Convert.ToUInt32(dr.Device.GetValue("IOLDMAudioControl2.LEDCtrlMode")));

			// InsertRec sets green with both Rec and Insert lit, VerbalRec sets blue with Insert
			// off, and Unknown is refused with INVALID_PARAMETER.
			Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.ChangeLedForDirectrecII(DrLedConditionType.InsertRec)));
			AssertDrLeds(dr, DrLEDColor.Green, DrLEDSwitchStatus.On, DrLEDSwitchStatus.On);
			Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.ChangeLedForDirectrecII(DrLedConditionType.VerbalRec)));
			AssertDrLeds(dr, DrLEDColor.Blue, DrLEDSwitchStatus.On, DrLEDSwitchStatus.Off);
			Assert.Equal(ResultCode.INVALID_PARAMETER, fixture.OnUi(() => audio.ChangeLedForDirectrecII(DrLedConditionType.Unknown)));
			// The Rec and Insert LEDs can also be set one at a time, and the check reads all three
			// stored values back.
			Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.SetDrRecLED(DrLEDColor.Red, DrLEDSwitchStatus.BlinkQuick)));
			Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => audio.SetDrInsertLED(DrLEDSwitchStatus.BlinkSlow)));
			AssertDrLeds(dr, DrLEDColor.Red, DrLEDSwitchStatus.BlinkQuick, DrLEDSwitchStatus.BlinkSlow);
			LEDSwitchCondition led = LEDSwitchCondition.Off;
			// The generic LED switch condition is not offered on a Directrec.
			Assert.Equal(ResultCode.NOT_SUPPORT_METHOD, fixture.OnUi(() => audio.GetLEDSwitchCondition(out led)));
			Assert.Equal(ResultCode.NOT_SUPPORT_METHOD, fixture.OnUi(() => audio.SetLEDSwitchCondition(LEDSwitchCondition.Rec)));

			// ディクテーションモデルの ODI：LED 点灯状態は一時的に PC 制御にして書き、機器制御に戻す。ダイレクトレックの LED はない
			COLDMDevice odi;
			AudioDevice odiAudio = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "OD0005", ModeComposite, out odi).audioDev;
			foreach (LEDSwitchCondition value in new[] { LEDSwitchCondition.Rec, LEDSwitchCondition.Play })
			{
				Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => odiAudio.SetLEDSwitchCondition(value)));
				Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => odiAudio.GetLEDSwitchCondition(out led)));
				Assert.Equal(value, led);
			}
			Assert.Equal(0u, Convert.ToUInt32(odi.Device.GetValue("IOLDMAudioControl2.LEDCtrlMode")));
			Assert.Equal(ResultCode.RES_OK, fixture.OnUi(() => odiAudio.SetMicSense(AudioRecSense.Variable)));
			// Variable is stored as 2 on the device.
			Assert.Equal(2u, Convert.ToUInt32(odi.Device.GetValue("IOLDMAudioControl2.MicSense")));
			Assert.Equal(ResultCode.NOT_SUPPORT_METHOD, fixture.OnUi(() => odiAudio.SetDrInsertLED(DrLEDSwitchStatus.On)));
			Assert.Equal(ResultCode.NOT_SUPPORT_METHOD, fixture.OnUi(() => odiAudio.SetDrRecLED(DrLEDColor.Green, DrLEDSwitchStatus.On)));
			Assert.Equal(ResultCode.NOT_SUPPORT_METHOD, fixture.OnUi(() => odiAudio.ChangeLedForDirectrecII(DrLedConditionType.Rec)));
			// The refused Directrec LED calls leave DrInsertLED at 0.
			Assert.Equal(0u, Convert.ToUInt32(odi.Device.GetValue("IOLDMAudioControl2.DrInsertLED")));

			// 抜いた機器のオーディオ制御は解放される
			SimulatedBus.Unplug(dr);
			// The unplug is handled asynchronously, so GetMicSense is polled for up to eight
			// seconds until it answers DEVICE_OPEN_ERROR.
			Assert.True(fixture.WaitFor(() => fixture.OnUi(() => audio.GetMicSense(out sense)) == ResultCode.DEVICE_OPEN_ERROR, 8000));
		}

		[Fact]
		public void J8_EachRecorderGetsItsOwnMicrophoneAndSpeakerAndGivesThemBack()
		{
			COLDMDevice odiDm;
			COLDMDevice drDm;
			// One ODI recorder and one Directrec are plugged side by side, and each must end up
			// with its own named endpoints.
			Device odi = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "OD0006", ModeComposite, out odiDm);
			Device dr = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0006", ModeHid, out drDm);

			AssertMatched(odi, "Microphone (MicrophoneControl(DVR))", "Speaker (SpeakerControl(DVR))");
			AssertMatched(dr, "Microphone (MicrophoneControl(DR))", "Speaker (SpeakerControl(DR))");
			string[] drMics = null, dvrMics = null, usbMics = null;
			// No endpoint of either recorder family may be left unmatched; the USB lists are not
			// checked.
			fixture.OnUi(() => fixture.Controller.GetNoMatchMinozaMic(out drMics, out dvrMics, out usbMics));
			Assert.Empty(drMics);
			Assert.Empty(dvrMics);
			string[] drSpeakers = null, dvrSpeakers = null, usbSpeakers = null;
			fixture.OnUi(() => fixture.Controller.GetNoMatchMinozaSpeaker(out drSpeakers, out dvrSpeakers, out usbSpeakers));
			Assert.Empty(drSpeakers);
			Assert.Empty(dvrSpeakers);

			// 抜いたダイレクトレックのエンドポイントは一覧から外れ、つなぎ直した機器が再び受け取る
			SimulatedBus.Unplug(drDm);
			// The device first leaves the fixture's list; the second poll, up to ten seconds, then
			// requires the unmatched DR microphone and speaker lists to be empty.
			Assert.True(fixture.WaitFor(() => fixture.FindDevice(drDm.DeviceHandle) == null, 8000));
			Assert.True(fixture.WaitFor(() =>
			{
				fixture.OnUi(() => fixture.Controller.GetNoMatchMinozaMic(out drMics, out dvrMics, out usbMics));
				fixture.OnUi(() => fixture.Controller.GetNoMatchMinozaSpeaker(out drSpeakers, out dvrSpeakers, out usbSpeakers));
				return drMics.Length == 0 && drSpeakers.Length == 0;
			}, 10000));
			// Plugging the same model and serial again must give back the DR endpoints while the
			// ODI keeps its pair.
			Device again = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0006", ModeHid, out drDm);
			AssertMatched(again, "Microphone (MicrophoneControl(DR))", "Speaker (SpeakerControl(DR))");
			AssertMatched(odi, "Microphone (MicrophoneControl(DVR))", "Speaker (SpeakerControl(DVR))");
		}

		[Fact]
		public void J8_AtStartADirectrecWithoutItsOwnMicrophoneTakesTheOnlyUsbOne()
		{
			SimulatedDevice sim = new SimulatedDevice(SimulatedDeviceKind.Directrec, "DR-2200", "DR0010");
			// With AudioEndpoint set to the USB audio device, the Directrec's endpoints carry that
			// name and it is matched to them.
			sim.SetDefault("AudioEndpoint", "USB Audio Device");
			COLDMDevice dm;
			AssertMatched(fixture.Plug(sim, ModeHid, out dm), "Microphone (USB Audio Device)", "Speaker (USB Audio Device)");

			// The controller is disposed on the UI thread and rebuilt by the fixture, so the
			// device, found again by its handle, is matched through the start-up path rather than
			// at plug time.
			fixture.OnUi(() => fixture.Controller.Dispose());
			fixture.Recreate();
			AssertMatched(fixture.FindDevice(dm.DeviceHandle), "Microphone (USB Audio Device)", "Speaker (USB Audio Device)");
		}

		[Fact]
		public void DirectrecButtonKindsMapToTheirButtonIds()
		{
			COLDMDevice dm;
			Device dev = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0007", ModeHid, out dm);
			DirectrecDevice dr = dev.hidDev.directrecDev;
			List<ButtonEventArgs> events = Listen(dev);
			ButtonNotifyButtonKind[] kinds =
			{
				ButtonNotifyButtonKind.ButtonStop, ButtonNotifyButtonKind.ButtonPlay, ButtonNotifyButtonKind.ButtonRew,
				ButtonNotifyButtonKind.ButtonFF, ButtonNotifyButtonKind.ButtonRec, ButtonNotifyButtonKind.ButtonNew,
				ButtonNotifyButtonKind.ButtonRev, ButtonNotifyButtonKind.ButtonVolumeDown, ButtonNotifyButtonKind.ButtonVolumeUp,
				ButtonNotifyButtonKind.ButtonFuncA, ButtonNotifyButtonKind.ButtonFuncB, ButtonNotifyButtonKind.ButtonFuncC,
				ButtonNotifyButtonKind.ButtonMouseL, ButtonNotifyButtonKind.ButtonMouseR, ButtonNotifyButtonKind.ButtonFuncD,
				ButtonNotifyButtonKind.ButtonFuncE, ButtonNotifyButtonKind.ButtonInsert,
			};
			// ids[i] is the ID expected for kinds[i], and i + 1 (1 to 17) is its number; five bits
			// hold any number up to 31.
			ButtonID[] ids =
			{
				ButtonID.Stop, ButtonID.Play, ButtonID.Rew, ButtonID.FF, ButtonID.Rec, ButtonID.New, ButtonID.Rev,
				ButtonID.VolumeDown, ButtonID.VolumeUp, ButtonID.CustomA, ButtonID.CustomB, ButtonID.CustomC,
				ButtonID.MouseL, ButtonID.MouseR, ButtonID.CustomD, ButtonID.CustomE, ButtonID.Insert,
			};

			// 5 回、番号（i + 1）のビット r が立つボタンのファンクションを無効にして全ボタンを押す。
			// 届かなかった回のビットを集めると、そのボタン種別が対応するボタンIDの番号になる
			int[] dropped = new int[kinds.Length];
			// Example: kinds[4] (ButtonRec) should map to ids[4] (Rec), number 5 = binary 00101;
			// Rec is disabled in rounds 0 and 2, so ButtonRec goes missing there and dropped[4]
			// becomes 1 | 4 = 5, which equals k + 1.
			for (int r = 0; r < 5; r++)
			{
				int off = 0;
				for (int i = 0; i < ids.Length; i++)
				{
					bool disable = (((i + 1) >> r) & 1) == 1;
					// off counts the disabled buttons, so the wait below expects kinds.Length -
					// off events.
					off += disable ? 1 : 0;
					CustomizeButton(dm, ids[i], disable ? DirectrecFunctionID.Disable : DirectrecFunctionID.Application);
				}
				SimulatedBus.ChangeSetting(dm, ChangeDirectrec, ButtonCustomize);
				// ids[(1 << r) - 1] has number 1 << r, whose only set bit is r, so it is disabled
				// in round r; once it reads Disable, the library has read this round's settings.
				// Example: r = 4 checks ids[15], CustomE, number 16.
				Assert.True(fixture.WaitFor(() => fixture.OnUi(() =>
				{
					DirectrecFunctionID function;
					dr.GetCurrentFunction(ids[(1 << r) - 1], out function);
					return function == DirectrecFunctionID.Disable;
				}), 5000));

				lock (events)
				{
					events.Clear();
				}
				foreach (ButtonNotifyButtonKind kind in kinds)
				{
					SimulatedBus.PressButton(dm, (uint)kind);
				}
				// This wait is not asserted: if fewer events come, Settle still gives late ones
				// time, and the missing kinds are recorded as dropped.
				fixture.WaitFor(() => Count(events) >= kinds.Length - off, 5000);
				fixture.Settle();
				for (int k = 0; k < kinds.Length; k++)
				{
					lock (events)
					{
						// A kind with no event this round had its button disabled, so bit r is set
						// in its entry.
						dropped[k] |= events.Exists(e => e.ButtonMessage == kinds[k]) ? 0 : 1 << r;
					}
				}
			}
			for (int k = 0; k < kinds.Length; k++)
			{
				// The message shows which number each kind decoded to when a mapping is off.
				Assert.True(k + 1 == dropped[k], kinds[k] + " → " + dropped[k]);
			}
		}

		[Fact]
		public void DirectrecButtonEventsCarryShiftOrCtrl()
		{
			COLDMDevice drDm;
			COLDMDevice odiDm;
			List<ButtonEventArgs> drEvents = Listen(fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0008", ModeHid, out drDm));
			List<ButtonEventArgs> odiEvents = Listen(fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "OD0008", ModeComposite, out odiDm));
			try
			{
				foreach (Keys held in new[] { Keys.None, Keys.Shift, Keys.Control, Keys.Shift | Keys.Control })
				{
					// For the Directrec, Shift wins over Control, so Shift | Control is expected
					// as Shift alone while Control alone stays Control; the ODI reports no
					// modifier in every case.
					HoldModifierKeys(held);
					// Delivered clears the list first, so index 0 is the event of this press.
					Assert.True(Delivered(drDm, drEvents, ButtonNotifyButtonKind.ButtonPlay));
					Assert.Equal((held & Keys.Shift) != 0 ? Keys.Shift : held, drEvents[0].ModifierKeysInfo);
					Assert.True(Delivered(odiDm, odiEvents, ButtonNotifyButtonKind.ButtonPlay));
					Assert.Equal(Keys.None, odiEvents[0].ModifierKeysInfo);
				}
			}
			finally
			{
				// The key table sits behind a static field shared by the process, so it is cleared
				// even when an assertion fails.
				HoldModifierKeys(Keys.None);
			}
		}

		[Fact]
		public void TwoRecordersWaitForOneEndpointAndTheOtherGivesUpAfterTenSeconds()
		{
			COLDMDevice odiDm;
			Device odi = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "OD0009", ModeComposite, out odiDm);
			AssertMatched(odi, "Microphone (MicrophoneControl(DVR))", "Speaker (SpeakerControl(DVR))");

			// 新しいダイレクトレック（エンドポイントが一組現れる）と、同じハンドルで再アタッチした ODI
			// （新しいエンドポイントはない）が同時に待つ
			COLDMDevice drDm = SimulatedBus.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "DR0009", ModeHid);
			Device dr = null;
			Assert.True(fixture.WaitFor(() => (dr = fixture.FindDevice(drDm.DeviceHandle)) != null, 8000));
			SimulatedBus.Reattach(odiDm);
			// The clock starts at the reattach, when the ODI begins waiting for an endpoint.
			DateTime waitStart = DateTime.Now;
			AssertMatched(dr, "Microphone (MicrophoneControl(DR))", "Speaker (SpeakerControl(DR))");

			// 再アタッチした ODI は対応付けを保つが、10 秒待って何も現れないと「未設定」になる。
			// 空いている自分のエンドポイントは GetMicrophone / GetSpeaker が示す
			string name = null;
			// Right after reattaching, the ODI still reports its fixed microphone.
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => odi.GetFixMicrophone(out name)));
			// Both fixed names must turn ERR_INFO_VALUE_NOT_SET within 20 seconds; the 9-second
			// lower bound checked next leaves a margin below the ten-second wait.
			Assert.True(fixture.WaitFor(() => fixture.OnUi(() => odi.GetFixMicrophone(out name)) == ResultCode.ERR_INFO_VALUE_NOT_SET
				&& fixture.OnUi(() => odi.GetFixSpeaker(out name)) == ResultCode.ERR_INFO_VALUE_NOT_SET, 20000));
			Assert.True(DateTime.Now - waitStart >= TimeSpan.FromSeconds(9));
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => odi.GetMicrophone(out name)));
			Assert.Equal("Microphone (MicrophoneControl(DVR))", name);
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => odi.GetSpeaker(out name)));
			Assert.Equal("Speaker (SpeakerControl(DVR))", name);
			AssertMatched(dr, "Microphone (MicrophoneControl(DR))", "Speaker (SpeakerControl(DR))");

			// アプリケーションとして示された名前を機器に設定してから抜く（対応付けのないまま抜くと、
			// WaitRemoveMicrophone("") が何もしないため、名前がコントローラーの一覧に残り後の試験に響く）
			fixture.OnUi(() => odi.SetMicrophone("Microphone (MicrophoneControl(DVR))"));
			fixture.OnUi(() => odi.SetSpeaker("Speaker (SpeakerControl(DVR))"));
		}

		//------------------------------
		// 補助
		//------------------------------

		/// <summary>
		/// 他のアプリがデバイスマネージャ経由でボタンのファンクションを変える
		/// （IOLDMDirectrecConfiguration3 は埋め込み相互運用型なので試験からはリフレクションで呼ぶ）
		/// </summary>
		private static void CustomizeButton(COLDMDevice dm, ButtonID button, DirectrecFunctionID function)
		{
			// The interface type is looked up by name in the library's assembly and its GUID is
			// queried on the simulated device. The returned pointer is wrapped as a runtime object
			// so the setter can be invoked with the button as index and the function as value,
			// both narrowed to a byte.
			Type type = typeof(Device).Assembly.GetType("weltaro.IOLDMDirectrecConfiguration3");
			Guid iid = type.GUID;
			IntPtr p;
			dm.QueryFunctionInterface(ref iid, out p);
			type.GetMethod("set_CustomButtonID").Invoke(Marshal.GetObjectForIUnknown(p), new object[] { (byte)button, (byte)function });
		}

		/// <summary>
		/// Compares the Rec LED colour, Rec LED state and Insert LED state stored on the simulated
		/// device with the expected enum values as uint.
		/// </summary>
		private static void AssertDrLeds(COLDMDevice dm, DrLEDColor color, DrLEDSwitchStatus rec, DrLEDSwitchStatus insert)
		{
			Assert.Equal((uint)color, Convert.ToUInt32(dm.Device.GetValue("IOLDMAudioControl2.DrRecLEDColor")));
			Assert.Equal((uint)rec, Convert.ToUInt32(dm.Device.GetValue("IOLDMAudioControl2.DrRecLED")));
			Assert.Equal((uint)insert, Convert.ToUInt32(dm.Device.GetValue("IOLDMAudioControl2.DrInsertLED")));
		}

		/// <summary>機器のマイク・スピーカーが対応付くのを待ち、名前を確かめる</summary>
		private void AssertMatched(Device dev, string mic, string speaker)
		{
			string name = null;
			// name is overwritten on each poll, so after a successful wait it holds the name from
			// that call. Each fixed value may take ten seconds; GetMicrophone and GetSpeaker must
			// then give the same names at once.
			Assert.True(fixture.WaitFor(() => fixture.OnUi(() => dev.GetFixMicrophone(out name)) == ResultCode.MINOZA_SUCCESS, 10000));
			Assert.Equal(mic, name);
			Assert.True(fixture.WaitFor(() => fixture.OnUi(() => dev.GetFixSpeaker(out name)) == ResultCode.MINOZA_SUCCESS, 10000));
			Assert.Equal(speaker, name);
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => dev.GetMicrophone(out name)));
			Assert.Equal(mic, name);
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => dev.GetSpeaker(out name)));
			Assert.Equal(speaker, name);
		}

		/// <summary>
		/// 修飾キーを押した状態にする（Mono の X11 ドライバーが Control.ModifierKeys に返すキー状態表を書く）
		/// </summary>
		private static void HoldModifierKeys(Keys keys)
		{
			// Both fields are private Mono internals reached by reflection; slots 0x10 and 0x11
			// are written from Keys.Shift and Keys.Control, 0x80 when held and 0 otherwise, and no
			// other slot is touched.
			object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
				.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			byte[] table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
			table[0x10] = (byte)((keys & Keys.Shift) != 0 ? 0x80 : 0);
			table[0x11] = (byte)((keys & Keys.Control) != 0 ? 0x80 : 0);
		}

		/// <summary>
		/// Subscribes on the UI thread and returns the list the handler fills; readers must lock
		/// it, as Count and Delivered do.
		/// </summary>
		private List<ButtonEventArgs> Listen(Device dev)
		{
			List<ButtonEventArgs> events = new List<ButtonEventArgs>();
			fixture.OnUi(() => dev.ButtonEventNotify += (s, e) => { lock (events) { events.Add(e); } });
			return events;
		}

		/// <summary>
		/// The lock gives a count consistent with handlers adding events on other threads.
		/// </summary>
		private static int Count(List<ButtonEventArgs> events)
		{
			lock (events)
			{
				return events.Count;
			}
		}

		/// <summary>ボタンを押し、その押下がアプリケーションに届いたか（届かないと見る場合は wait を短く）</summary>
		private bool Delivered(COLDMDevice dm, List<ButtonEventArgs> events, ButtonNotifyButtonKind kind, int wait = 5000)
		{
			// Clearing first leaves only events caused by this press, so callers may read index 0.
			lock (events)
			{
				events.Clear();
			}
			SimulatedBus.PressButton(dm, (uint)kind);
			// arrived is true for any event; the final check also needs one of the pressed kind,
			// so a stray event of another kind counts as not delivered.
			bool arrived = fixture.WaitFor(() => Count(events) > 0, wait);
			fixture.Settle();
			lock (events)
			{
				return arrived && events.Exists(e => e.ButtonMessage == kind);
			}
		}
	}
}
