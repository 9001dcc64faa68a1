/*
 * Drives the storage side of a simulated recorder through the shared fixture. Each test plugs a
 * recorder with PlugRecorder and calls the Device or its storageDev on the UI thread through
 * fixture.OnUi. It then checks both the returned ResultCode and what the simulated recorder now
 * holds, through GetValue and its Commits log. Events are gathered into lists under a lock and
 * polled with fixture.WaitFor, because they may arrive on another thread. Dispose unplugs
 * everything after each test, since the fixture outlives any single test class instance.
 */
using System;
using System.Collections.Generic;
using DSS.DeviceOperation;
using weltaro;
using Xunit;

namespace DSS.DeviceOperation.Tests
{
	/// <summary>
	/// ストレージ・DVR 構成・アクティブメディア（J4 録音機経路, J13〜J17, J22）
	/// </summary>
	[Collection("Device manager")]
	public class StorageTests : IDisposable
	{
		/// <summary>
		/// Comes from the xUnit collection fixture rather than being created per test, so anything
		/// it holds carries over between tests unless Dispose clears it.
		/// </summary>
		private readonly DeviceManagerFixture fixture;

		public StorageTests(DeviceManagerFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>
		/// xUnit creates a fresh instance per test and calls Dispose after it, so every test starts
		/// with no device plugged.
		/// </summary>
		public void Dispose()
		{
			fixture.UnplugAll();
		}

		/// <summary>ODI 録音機をコンポジットモードでつなぐ</summary>
		private Device PlugRecorder(out COLDMDevice dmDevice)
		{
			// The asserts stop the test at once if the recorder came up without its storage part
			// or its odiDev part, which every test here dereferences.
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "S9500-0001", 4, out dmDevice);
			Assert.NotNull(device);
			Assert.NotNull(device.storageDev);
			Assert.NotNull(device.storageDev.odiDev);
			return device;
		}

		private string GetFolderName(StorageDevice storage, DeviceVoiceFolderNo folder, byte volume)
		{
			string name = null;
			// Moves the out-parameter call onto the UI thread and asserts SUCCESS, so a refused
			// read fails the test here instead of handing callers a null name.
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetFolderName(folder, volume, out name)));
			return name;
		}

		private int GetActiveIndex(StorageDevice storage)
		{
			// Starts at -1, which is not a valid index, so if the call never writes the out value
			// the caller's equality check fails.
			int index = -1;
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetActiveVolumeIndex(out index)));
			return index;
		}

		[Fact]
		public void J4_AuthorIDOfRecorderIsWrittenToUserIDAndNotified()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			List<string> events = new List<string>();
			// Subscribes on the UI thread, but the handler may run elsewhere, so it locks the same
			// list that the WaitFor predicates lock.
			fixture.OnUi(() => device.AuthorIDChangeNotify += (s, e) => { lock (events) { events.Add(e.authorID); } });

			string read = null;
			// Author ID calls on Device answer MINOZA_SUCCESS, while the storage calls in this
			// class answer SUCCESS; each code is asserted as its API returns it.
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => device.GetAuthorID(out read)));
			Assert.Equal("OLYMPUS", read);

			// The second ID is exactly 16 characters, the longest accepted; the refusal test below
			// uses 17.
			foreach (string id in new[] { "DICTATOR01", "ABCDEFGHIJKLMNOP" })
			{
				Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => device.SetAuthorID(id)));
				// Reads the simulated recorder's own AuthorID value, so the write is shown to
				// reach the device before GetAuthorID must read the same value back.
				Assert.Equal(id, dmDevice.Device.GetValue("AuthorID"));
				Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => device.GetAuthorID(out read)));
				Assert.Equal(id, read);
				// Notification is asynchronous; waits up to 5000 ms for this particular ID to show
				// up among the events.
				Assert.True(fixture.WaitFor(() => { lock (events) { return events.Contains(id); } }, 5000));
			}
		}

		[Fact]
		public void J4_AuthorIDEmptyOrOver16BytesIsRefused()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);

			// For the same bad lengths (empty, and 17 characters), Device.SetAuthorID answers
			// ERR_INVALID_ARG_RANGE, while storageDev.SetAuthorID answers JUDGE_PARAMETER_FAILURE.
			Assert.Equal(ResultCode.ERR_INVALID_ARG_RANGE, fixture.OnUi(() => device.SetAuthorID("")));
			Assert.Equal(ResultCode.ERR_INVALID_ARG_RANGE, fixture.OnUi(() => device.SetAuthorID("ABCDEFGHIJKLMNOPQ")));
			Assert.Equal(ResultCode.JUDGE_PARAMETER_FAILURE, fixture.OnUi(() => device.storageDev.SetAuthorID("", true)));
			Assert.Equal(ResultCode.JUDGE_PARAMETER_FAILURE, fixture.OnUi(() => device.storageDev.SetAuthorID("ABCDEFGHIJKLMNOPQ", true)));
			// None of the four refused calls may have changed the ID stored on the recorder.
			Assert.Equal("OLYMPUS", dmDevice.Device.GetValue("AuthorID"));
		}

		[Fact]
		public void J13_StorageInformationComesFromTheStorageOperation()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			StorageDevice storage = device.storageDev;

			StorageOperation info = null;
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetStorageOperation(out info)));
			Assert.Equal(2u, info.maxVolume);
			Assert.Equal(new[] { "INTERNAL", "SD CARD" }, info.volumeNameList);
			// The GetSupportFormat check just below shows this 0x3 mask being reported as MP3 |
			// WMA.
			Assert.Equal(0x3u, info.supportFormat);
			Assert.Equal((uint)CardStatus.IsCard, info.cardStat);
			SupportStorageFormat format = 0;
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetSupportFormat(out format)));
			Assert.Equal(SupportStorageFormat.MP3 | SupportStorageFormat.WMA, format);

			// カードが書き込み禁止で差し替えられ、AAC 対応の機器
			dmDevice.Device.SetDefault("CardStatus", (uint)(CardStatus.IsCard | CardStatus.IsProtect));
			// Defaults are changed after plugging, and the next reads report the new values. The
			// card becomes protected, and the 0x5 mask comes back as MP3 | AAC.
			dmDevice.Device.SetDefault("SupportFormat", 0x5u);
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetStorageOperation(out info)));
			// cardStat is compared as a raw uint; the test expects 0x3 for the IsCard | IsProtect
			// pair set above.
			Assert.Equal(0x3u, info.cardStat);
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetSupportFormat(out format)));
			Assert.Equal(SupportStorageFormat.MP3 | SupportStorageFormat.AAC, format);
		}

		[Fact]
		public void J14_ActiveMediaIsSwitchedBetweenTheTwoVolumes()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			StorageDevice storage = device.storageDev;
			List<int> events = new List<int>();
			fixture.OnUi(() => storage.ActiveMediaChangeNotify += (s, e) => { lock (events) { events.Add(e.activeMediaIndex); } });

			// Volume 0 is the active one right after plugging.
			Assert.Equal(0, GetActiveIndex(storage));
			// Switches to 1 and then back to 0, so the second pass shows a real change rather than
			// the initial state.
			foreach (int index in new[] { 1, 0 })
			{
				Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetActiveVolumeIndex(index)));
				Assert.Equal(index, GetActiveIndex(storage));
				// Checks only the latest event, so the earlier event for 1 cannot satisfy the wait
				// for 0.
				Assert.True(fixture.WaitFor(() => { lock (events) { return events.Count > 0 && events[events.Count - 1] == index; } }, 5000));
			}
			// Switching the active volume must be committed through the Flush of the
			// general-setting interface.
			Assert.Contains("IOLDMBasicGeneralSetting2.Flush", dmDevice.Device.Commits);
			// Only volumes 0 and 1 exist (maxVolume is 2), so index 2 is refused.
			Assert.Equal(ResultCode.JUDGE_PARAMETER_FAILURE, fixture.OnUi(() => storage.SetActiveVolumeIndex(2)));
		}

		[Fact]
		public void J14_ActiveMediaIsRefusedWhileLocked()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			StorageDevice storage = device.storageDev;
			// The lock byte is placed on the recorder before the call, so the refusal must come
			// from reading the device.
			dmDevice.Device.SetDefault("IOLDMBasicGeneralSetting2.ActiveMediaLockSetting", (byte)LockSetting.Lock);

			Assert.Equal(ResultCode.LockError, fixture.OnUi(() => storage.SetActiveVolumeIndex(1)));
			Assert.Equal(0, GetActiveIndex(storage));
			// A refused switch leaves index 0 in place and commits no Flush.
			Assert.DoesNotContain("IOLDMBasicGeneralSetting2.Flush", dmDevice.Device.Commits);
		}

		[Fact]
		public void J15_FolderNamesAreReadAndWrittenPerVolume()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			StorageDevice storage = device.storageDev;

			// Volumes 0 and 1 have separate default names for the same folder number.
			Assert.Equal("Folder A", GetFolderName(storage, DeviceVoiceFolderNo.VOICE1, 0));
			Assert.Equal("SD Folder G", GetFolderName(storage, DeviceVoiceFolderNo.VOICE7, 1));

			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetFolderName(DeviceVoiceFolderNo.VOICE3, 1, "Meetings")));
			// This overload has no volume argument, and the read below finds the name on volume 0;
			// the name is 16 characters, the longest accepted.
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetFolderName(DeviceVoiceFolderNo.VOICE7, "Letters to Smith")));
			Assert.Equal("Meetings", GetFolderName(storage, DeviceVoiceFolderNo.VOICE3, 1));
			// Renaming folder 3 on volume 1 left folder 3 of volume 0 unchanged.
			Assert.Equal("Folder C", GetFolderName(storage, DeviceVoiceFolderNo.VOICE3, 0));
			Assert.Equal("Letters to Smith", GetFolderName(storage, DeviceVoiceFolderNo.VOICE7, 0));

			// 空の名前と 16 バイトを超える名前は書かない
			Assert.Equal(ResultCode.JUDGE_PARAMETER_FAILURE, fixture.OnUi(() => storage.SetFolderName(DeviceVoiceFolderNo.VOICE3, 1, "")));
			// 17 characters, one more than the name accepted above.
			Assert.Equal(ResultCode.JUDGE_PARAMETER_FAILURE, fixture.OnUi(() => storage.SetFolderName(DeviceVoiceFolderNo.VOICE3, 1, "Letters to Smith!")));
			Assert.Equal("Meetings", GetFolderName(storage, DeviceVoiceFolderNo.VOICE3, 1));
		}

		[Theory]
		[InlineData("IOLDMFolderPropertyList4.NumOfEntry")]
		[InlineData("IOLDMFunctionCustomizeInfo.MaxVoiceFolders")]
		public void J15_FolderAboveTheFolderCountOrDealerMaximumIsRefused(string limitKey)
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			StorageDevice storage = device.storageDev;
			// Either limit on its own, set to 4, caps folder numbers at 4 for both reads and
			// writes.
			dmDevice.Device.SetDefault(limitKey, 4);

			string name = null;
			Assert.Equal("Folder D", GetFolderName(storage, DeviceVoiceFolderNo.VOICE4, 0));
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetFolderName(DeviceVoiceFolderNo.VOICE4, 1, "Inbox")));
			// Folder 5 is above the cap, so reads are refused too, not only writes.
			Assert.Equal(ResultCode.JUDGE_PARAMETER_FAILURE, fixture.OnUi(() => storage.GetFolderName(DeviceVoiceFolderNo.VOICE5, 0, out name)));
			Assert.Equal(ResultCode.JUDGE_PARAMETER_FAILURE, fixture.OnUi(() => storage.SetFolderName(DeviceVoiceFolderNo.VOICE5, 1, "Inbox")));
			// The key reads [volume, folder number], with folders counted from 1. Volume 1, folder
			// 5 still holds its default because the refused write never reached it.
			Assert.Equal("SD Folder E", dmDevice.Device.GetValue("FolderNameEx[1,5]"));
		}

		[Fact]
		public void J16_DateJobNumberAndDownloadProgressReachTheRecorder()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			StorageDevice storage = device.storageDev;

			uint job = 0;
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetJobNumber(out job)));
			Assert.Equal(1u, job);
			// 42 followed by the smaller 7 shows that each write replaces the stored number.
			foreach (uint value in new[] { 42u, 7u })
			{
				Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetJobNumber(value)));
				Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetJobNumber(out job)));
				Assert.Equal(value, job);
			}

			// The second date sits at 23:59:59; the recorder must hold each DateTime exactly as
			// passed.
			foreach (DateTime date in new[] { new DateTime(2026, 12, 10, 9, 30, 0), new DateTime(2027, 1, 2, 23, 59, 59) })
			{
				Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetDate(date)));
				Assert.Equal(date, dmDevice.Device.GetValue("DateAndTime"));
			}

			// UI スレッドから、また別スレッドから（Invoke で UI スレッドに移る）
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetDownloadProgress(50)));
			Assert.Equal((byte)50, dmDevice.Device.GetValue("DownloadProgress"));
			// Called straight from the test thread, yet it returns SUCCESS and the value is
			// already on the recorder when the call returns.
			Assert.Equal(ResultCode.SUCCESS, storage.SetDownloadProgress(100));
			Assert.Equal((byte)100, dmDevice.Device.GetValue("DownloadProgress"));
		}

		[Fact]
		public void J17_DVRConfigurationIsReadAndWrittenAsAWhole()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			StorageDevice storage = device.storageDev;

			DVRConfiguration conf = null;
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetDVRConfiguration(out conf)));
			Assert.Equal("OLYMPUS", conf.userID);
			Assert.Equal("S9500-0001", conf.serialID);
			// Seven names, for VOICE1 to VOICE7 of volume 0.
			Assert.Equal(new[] { "Folder A", "Folder B", "Folder C", "Folder D", "Folder E", "Folder F", "Folder G" }, conf.folderNameList);
			Assert.Equal(1u, conf.jobNumber);

			// Several fields change in one object, while the others, such as folder name 3, must
			// come through the write unchanged.
			conf.userID = "SMITH";
			conf.folderNameList[1] = "Urgent";
			conf.dateAndTime = new DateTime(2026, 12, 10, 8, 0, 0);
			conf.jobNumber = 12;
			conf.downloadProgress = 30;
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetDVRConfiguration(conf)));

			DVRConfiguration after = null;
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetDVRConfiguration(out after)));
			Assert.Equal("SMITH", after.userID);
			Assert.Equal("Urgent", after.folderNameList[1]);
			Assert.Equal("Folder C", after.folderNameList[2]);
			Assert.Equal(12u, after.jobNumber);
			// Date and progress are checked on the simulated recorder, not through a read-back.
			Assert.Equal(conf.dateAndTime, dmDevice.Device.GetValue("DateAndTime"));
			Assert.Equal((byte)30, dmDevice.Device.GetValue("DownloadProgress"));

			// 書けない名前があれば失敗を返す
			after.folderNameList[0] = "";
			// A single empty folder name makes the whole call return SET_DATA_FAILURE.
			Assert.Equal(ResultCode.SET_DATA_FAILURE, fixture.OnUi(() => storage.SetDVRConfiguration(after)));
			Assert.Equal(ResultCode.JUDGE_PARAMETER_NULL, fixture.OnUi(() => storage.SetDVRConfiguration(null)));

			// 読めないフォルダ名があっても、後のフォルダ名はフォルダ番号の位置に並ぶ
			SimulatedDevice sim = new SimulatedDevice(SimulatedDeviceKind.OdiRecorder, "DS-9500", "S9500-0002");
			sim.SetDefault("FolderNameEx[0,2]", "");
			sim.SetDefault("FolderNameEx[0,3]", "");
			// This Plug overload takes the prepared simulated device, and dmDevice now refers to
			// the new recorder.
			StorageDevice blanks = fixture.Plug(sim, 4, out dmDevice).storageDev;
			// Still fills conf despite GET_DATA_FAILURE. The two empty names sit at indices 1 and
			// 2, and folders 4 to 7 stay at indices 3 to 6 instead of moving up.
			Assert.Equal(ResultCode.GET_DATA_FAILURE, fixture.OnUi(() => blanks.GetDVRConfiguration(out conf)));
			Assert.Equal(new[] { "Folder A", "", "", "Folder D", "Folder E", "Folder F", "Folder G" }, conf.folderNameList);
		}

		[Fact]
		public void J22_ResetAllRestoresFactorySettingsAndFlushCommits()
		{
			COLDMDevice dmDevice;
			Device device = PlugRecorder(out dmDevice);
			StorageDevice storage = device.storageDev;
			List<string> authorEvents = new List<string>();
			List<int> mediaEvents = new List<int>();
			// Both handlers are attached in one UI-thread call, each locking its own list.
			fixture.OnUi(() =>
			{
				device.AuthorIDChangeNotify += (s, e) => { lock (authorEvents) { authorEvents.Add(e.authorID); } };
				storage.ActiveMediaChangeNotify += (s, e) => { lock (mediaEvents) { mediaEvents.Add(e.activeMediaIndex); } };
			});

			// Changes the author ID, a volume-1 folder name, the job number and the active volume,
			// so the reset has four things to restore.
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => device.SetAuthorID("CHANGED")));
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetFolderName(DeviceVoiceFolderNo.VOICE1, 1, "Renamed")));
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetJobNumber(99)));
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.SetActiveVolumeIndex(1)));
			// The result is not asserted; the wait only lets the event for volume 1 arrive before
			// the lists are cleared, so later checks see events caused by the reset.
			fixture.WaitFor(() => { lock (mediaEvents) { return mediaEvents.Contains(1); } }, 5000);
			lock (authorEvents) { authorEvents.Clear(); }
			lock (mediaEvents) { mediaEvents.Clear(); }

			// ResetAll is called on odiDev, below storageDev.
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.odiDev.ResetAll()));
			// The reset must raise both notifications, carrying the default author ID and volume
			// 0.
			Assert.True(fixture.WaitFor(() => { lock (authorEvents) { return authorEvents.Contains("OLYMPUS"); } }, 5000));
			Assert.True(fixture.WaitFor(() => { lock (mediaEvents) { return mediaEvents.Contains(0); } }, 5000));
			string id = null;
			uint job = 0;
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => device.GetAuthorID(out id)));
			Assert.Equal("OLYMPUS", id);
			Assert.Equal("SD Folder A", GetFolderName(storage, DeviceVoiceFolderNo.VOICE1, 1));
			Assert.Equal(ResultCode.SUCCESS, fixture.OnUi(() => storage.GetJobNumber(out job)));
			Assert.Equal(1u, job);
			Assert.Equal(0, GetActiveIndex(storage));

			// Device.Flush returns a bool rather than a ResultCode and commits through the
			// device-info interface.
			Assert.True(fixture.OnUi(() => device.Flush()));
			Assert.Contains("IOLDMMinozaDeviceInfo2.Flush", dmDevice.Device.Commits);
			// Counts media events since the lists were cleared, including the one the reset
			// raised, and waits for at least two.
			Assert.True(fixture.WaitFor(() => { lock (mediaEvents) { return mediaEvents.Count >= 2; } }, 5000));
		}
	}
}
