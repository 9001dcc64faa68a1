/*
 * Checks that recorder information and dealer option tables of simulated ODI recorders are read
 * correctly, comparing each result with the simulator's stored value or known defaults. Devices
 * are plugged in composite mode through the shared fixture, some after a prepare callback changes
 * their defaults. The library objects are reached through the device's storage side and called on
 * the UI thread. Further cases cover a recorder without dealer support, truncated and padded
 * tables, a kept first read handed out as copies, and objects built without interfaces.
 */
using System;
using System.Drawing;
using DSS.DeviceOperation;
using weltaro;
using Xunit;

namespace DSS.DeviceOperation.Tests
{
	/// <summary>
	/// J18 レコーダー情報、J21 ディーラーオプション
	/// </summary>
	[Collection("Device manager")]
	public class RecorderInformationTests : IDisposable
	{
		private readonly DeviceManagerFixture fixture;

		public RecorderInformationTests(DeviceManagerFixture fixture)
		{
			this.fixture = fixture;
		}

		public void Dispose()
		{
			fixture.UnplugAll();
		}

		/// <summary>工場出荷値を変えた ODI レコーダー（コンポジット）をつなぎ、一覧に載るまで待つ</summary>
		private Device PlugRecorder(string model, string serial, Action<SimulatedDevice> prepare, out COLDMDevice dmDevice)
		{
			// prepare runs before the device is plugged, so its changed defaults are in place when
			// the library first reads the recorder.
			SimulatedDevice device = new SimulatedDevice(SimulatedDeviceKind.OdiRecorder, model, serial);
			prepare(device);
			// 4 is the composite mode, the same value the tests pass when plugging directly.
			return fixture.Plug(device, 4, out dmDevice);
		}

		[Fact]
		public void J18_RecorderInformation_ReadsTheRecordersInformation()
		{
			COLDMDevice dm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "J18000001", 4, out dm);
			SimulatedDevice sim = dm.Device;
			RecorderInformation info = fixture.OnUi(() => device.storageDev.odiDev.recorderInfo);

			string model = null;
			RecorderCoreInfo core = null;
			DisplaySupportInfo display = null;
			PlaybackSupportInfo playback = null;
			RecordSupportInfo record = null;
			RecordVoiceGuidance guidance = null;
			RecordIconData icon = null;
			RecorderFolderStructure folders = null;
			// All eight getters run in one UI-thread call, and their codes are checked together
			// afterwards.
			ResultCode[] results = fixture.OnUi(() => new[]
			{
				info.GetModelName(out model), info.GetRecorderCoreInfo(out core), info.GetDisplaySupportInfo(out display),
				info.GetPlaybackSupportInfo(out playback), info.GetRecordSupportInfo(out record),
				info.GetRecordVoiceGuidance(out guidance), info.GetRecordIconData(out icon),
				info.GetRecorderFolderStructure(out folders),
			});

			Assert.All(results, r => Assert.Equal(ResultCode.Success, r));
			Assert.Equal("DS-9500", model);
			// The product ID is compared as a 64-bit value against the simulator's main product
			// ID.
			Assert.Equal(Convert.ToUInt64(sim.GetValue("ProductIDMain")), fixture.OnUi(() => info.GetProductID()));
			Assert.Equal("J18000001", core.serialNumber);
			Assert.Equal(sim.GetValue("VenderID"), core.venderID);
			Assert.Equal(sim.GetValue("ProductIDSub"), (uint)core.productIDSub);
			Assert.True(core.dealerOption);
			Assert.Equal(ButtonType.ButtonType, core.buttonType);
			Assert.Equal(sim.GetValue("MaxVolume"), core.maxVolume);
			Assert.Equal(sim.GetValue("VoiceModePlay"), display.voicePlay);
			Assert.Equal(PlaySpeed.Speed1000, playback.nowSpeed);
			Assert.Equal(sim.GetValue("IOLDMPlaybackSupportInfo.BackSkipSetting"), playback.backSkipSetting);
			Assert.Equal((PlayOptionArbiter)0x06, playback.PlayOptionArbiterList[0]);
			Assert.Equal(sim.GetValue("IOLDMRecordSupportInfo.RecMode"), record.recMode);
			Assert.Equal(new[] { "VGUIDE_EN_001.WAV", "VGUIDE_EN_002.WAV", "VGUIDE_EN_003.WAV" }, guidance.voiceGuanceFile);
			byte[] data = (byte[])sim.GetValue("IconData");
			Assert.Equal(data.Length, icon.iconDataSize);
			Assert.Equal(data[0], icon.iconData[0]);
			// Three icons with widths 16, 24 and 32 are expected. The pixel at (5, 5) of the
			// second must match the given ARGB value, written unchecked because its top bit makes
			// it negative as an int.
			Assert.Equal(new[] { 16, 24, 32 }, Array.ConvertAll(icon.iconList, i => i.Width));
			Assert.Equal(Color.FromArgb(unchecked((int)0xFF20A040)), icon.iconList[1].ToBitmap().GetPixel(5, 5));
			Assert.Equal(sim.GetValue("VoiceFolderLabelFilePath"), folders.folderLabelFilePath);
			Assert.Equal("DSS_FLD%c", folders.voiceFolderNameFormat);

			// アイコンデータ領域のない録音機
			Device noIconDevice = PlugRecorder("DS-9500", "J18000002", d => d.SetDefault("IconDataSize", (ushort)0), out dm);
			RecorderInformation noIconData = fixture.OnUi(() => noIconDevice.storageDev.odiDev.recorderInfo);
			Assert.Equal(ResultCode.Success, fixture.OnUi(() => noIconData.GetRecordIconData(out icon)));
			Assert.Empty(icon.iconData);
			Assert.Equal(3, icon.iconList.Length);
		}

		[Fact]
		public void J21_DealerOptions_ReadTheRecordersDealerTables()
		{
			COLDMDevice dm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "J21000001", 4, out dm);
			SimulatedDevice sim = dm.Device;
			// Dealer tables answer RES_OK where RecorderInformation answers Success.
			DealerOption dealer = fixture.OnUi(() => device.storageDev.odiDev.dealerOptionInfo);

			FunctionCustomizeInfo function = null;
			CustomizeButtonInfo buttons = null;
			FootPedalOperation pedal = null;
			OptionItemNameTable items = null;
			GreetingMessageTable greetings = null;
			ResultCode[] results = fixture.OnUi(() => new[]
			{
				dealer.GetFunctionCustomizeInfo(out function), dealer.GetCustomizeButtonInfo(out buttons),
				dealer.GetFootPedalOperation(out pedal), dealer.GetOptionItemNameTable(out items),
				dealer.GetGreetingMessageTable(out greetings),
			});

			Assert.All(results, r => Assert.Equal(ResultCode.RES_OK, r));
			Assert.Equal(sim.GetValue("MaxVoiceFolders"), function.maxVoiceFolder);
			Assert.True(function.powerOnAuthorID);
			Assert.False(function.powerSaveLCD);
			Assert.Equal(NewButtonFunction.WorkTypeID, function.newButtonFunc);
			// The four customizable buttons line up index by index with their short-push
			// functions.
			Assert.Equal(new[] { ButtonID.CustomA, ButtonID.CustomB, ButtonID.CustomC, ButtonID.New }, buttons.buttonIDList);
			Assert.Equal(new[] { FunctionID.IndexButton, FunctionID.PriorityMode, FunctionID.SpeedButton, FunctionID.NewButton }, buttons.shortPushList);
			Assert.Equal(FunctionID.AllFileDownload, buttons.mainWindowButtonList[0]);
			Assert.Equal(FunctionID.RecButton, buttons.directRecordingWindowButtonList[0]);
			Assert.Equal(FunctionID.FootSWFfButton, pedal.ffButton);
			Assert.Equal(sim.GetValue("IOLDMOptionItemNameTable.MaxCount"), items.maxCount);
			Assert.Equal(new[] { "Patient Name", "Patient ID", "Department" }, items.optionItemNameList);
			Assert.Equal(sim.GetValue("IOLDMGreetingMessageTable.MaxCount"), greetings.maxCount);
			Assert.Equal(new[] { "Welcome", "Good morning" }, greetings.greetingMessageList);
		}

		[Fact]
		public void RecorderWithoutDealerOption_HasNoDealerOptionInfo()
		{
			COLDMDevice dm;
			Device device = PlugRecorder("DS-9000", "NODEALER1", d =>
			{
				// With this DealerOptionInf byte the core info reports no dealer option and
				// dealerOptionInfo is null; a ButtonType of 0 reads as SliderType.
				d.SetDefault("DealerOptionInf", (byte)0xFA);
				d.SetDefault("IOLDMRecorderCoreInfo2.ButtonType", (ushort)0);
			}, out dm);

			RecorderCoreInfo core = null;
			ResultCode result = fixture.OnUi(() => device.storageDev.odiDev.recorderInfo.GetRecorderCoreInfo(out core));

			Assert.Equal(ResultCode.Success, result);
			Assert.Equal("DS-9000", core.modelName);
			Assert.False(core.dealerOption);
			Assert.Equal(ButtonType.SliderType, core.buttonType);
			Assert.Null(fixture.OnUi(() => device.storageDev.odiDev.dealerOptionInfo));
		}

		[Fact]
		public void DealerTables_UnsupportedButtonAndCountsAndPadding()
		{
			COLDMDevice dm;
			Device device = PlugRecorder("DS-9500", "DEALER002", d =>
			{
				// Two enabled buttons limit every button list to two entries, and the unknown ID
				// 0xFADA reads as UnSupport.
				d.SetDefault("NumOfCustomizeEnableButton", (byte)2);
				d.SetDefault("IOLDMCustomizeButtonInfo.ButtonID[1]", (ushort)0xFADA);
				// One registered option name keeps only the first entry, with its trailing spaces
				// trimmed; zero greetings give an empty list.
				d.SetDefault("IOLDMOptionItemNameTable.RegisteredCount", (ushort)1);
				d.SetDefault("OptionItemName[0]", "Author  ");
				d.SetDefault("IOLDMGreetingMessageTable.RegisteredCount", (ushort)0);
			}, out dm);
			DealerOption dealer = fixture.OnUi(() => device.storageDev.odiDev.dealerOptionInfo);

			CustomizeButtonInfo buttons = null;
			OptionItemNameTable items = null;
			GreetingMessageTable greetings = null;
			// Result codes are not checked here, only the table contents.
			fixture.OnUi(() =>
			{
				dealer.GetCustomizeButtonInfo(out buttons);
				dealer.GetOptionItemNameTable(out items);
				dealer.GetGreetingMessageTable(out greetings);
			});

			Assert.Equal(new[] { ButtonID.CustomA, ButtonID.UnSupport }, buttons.buttonIDList);
			Assert.Equal(new[] { FunctionID.IndexButton, FunctionID.PriorityMode }, buttons.shortPushList);
			Assert.Equal(2, buttons.continuousPushList.Length);
			Assert.Equal(new[] { "Author" }, items.optionItemNameList);
			Assert.Empty(greetings.greetingMessageList);
		}

		[Fact]
		public void RecorderInformation_KeepsTheFirstReadAndHandsOutCopies()
		{
			COLDMDevice dm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "KEEP00001", 4, out dm);
			RecorderInformation info = fixture.OnUi(() => device.storageDev.odiDev.recorderInfo);

			PlaybackSupportInfo first = null;
			PlaybackSupportInfo second = null;
			fixture.OnUi(() => info.GetPlaybackSupportInfo(out first));
			// Changing the returned list and the device's PlaySpeed must not show in the second
			// read. The object must therefore keep its first read and hand out a separate copy
			// each time.
			first.PlayOptionArbiterList[0] = PlayOptionArbiter.WOW;
			dm.Device.SetDefault("PlaySpeed", (byte)12);
			fixture.OnUi(() => info.GetPlaybackSupportInfo(out second));

			Assert.Equal(PlaySpeed.Speed1000, second.nowSpeed);
			Assert.Equal((PlayOptionArbiter)0x06, second.PlayOptionArbiterList[0]);
		}

		[Fact]
		public void MissingInterfaces_AnswerIllegalParamAndDeviceOpenError()
		{
			// Built with null interfaces, these objects need neither a device nor the UI thread.
			RecorderInformation info = new RecorderInformation(null);
			DealerOption dealer = new DealerOption(null, null, null, null, null);

			string model;
			RecorderCoreInfo core;
			RecordVoiceGuidance guidance;
			RecordIconData icon;
			FunctionCustomizeInfo function;
			GreetingMessageTable greetings;
			// RecorderInformation answers IllegalParam with an empty model name, product ID 0 and
			// null results, while DealerOption answers DEVICE_OPEN_ERROR.
			Assert.Equal(ResultCode.IllegalParam, info.GetModelName(out model));
			Assert.Equal("", model);
			Assert.Equal(0UL, info.GetProductID());
			Assert.Equal(ResultCode.IllegalParam, info.GetRecorderCoreInfo(out core));
			Assert.Null(core);
			Assert.Equal(ResultCode.IllegalParam, info.GetRecordVoiceGuidance(out guidance));
			Assert.Null(guidance);
			Assert.Equal(ResultCode.IllegalParam, info.GetRecordIconData(out icon));
			Assert.Equal(ResultCode.DEVICE_OPEN_ERROR, dealer.GetFunctionCustomizeInfo(out function));
			Assert.Null(function);
			Assert.Equal(ResultCode.DEVICE_OPEN_ERROR, dealer.GetGreetingMessageTable(out greetings));
		}
	}
}
