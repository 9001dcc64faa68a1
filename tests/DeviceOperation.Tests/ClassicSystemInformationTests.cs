/*
 * Runs the classic menu settings of a simulated ODI recorder end to end. Each test plugs a DS-9500
 * in mode 4 through DeviceManagerFixture and fetches classicSystemInfo. It then calls that
 * object's Get, Set and Reset methods through fixture.OnUi and checks the result codes and the
 * values read back. Some tests first rewrite device values with SetDefault to steer version and
 * support checks. Others inspect the device's Commits or raw GetValue to see what reached it.
 * Dispose unplugs every device after each test, so a recorder from one test does not stay on the
 * process-wide SimulatedBus for the next.
 */
using System;
using System.Collections.Generic;
using DSS.DeviceOperation;
using weltaro;
using Xunit;

namespace DSS.DeviceOperation.Tests
{
	/// <summary>
	/// J19 クラシック（DVR-S1 互換）メニュー設定：device.storageDev.odiDev.systemInfo.classicSystemInfo
	/// </summary>
	[Collection("Device manager")]
	public class ClassicSystemInformationTests : IDisposable
	{
		private readonly DeviceManagerFixture fixture;

		public ClassicSystemInformationTests(DeviceManagerFixture fixture)
		{
			this.fixture = fixture;
		}

		/// <summary>
		/// xUnit disposes the test class after each test, so this runs once per test and removes
		/// the recorder that test plugged.
		/// </summary>
		public void Dispose()
		{
			fixture.UnplugAll();
		}

		private ClassicSystemInformation PlugRecorder(out Device device, out COLDMDevice dmDevice)
		{
			// Environment.TickCount is appended so that recorders plugged by successive calls
			// usually get different serials; mode 4 is COLDMDevice.MODE_COMPOSITE, which gives the
			// device both storage and HID.
			device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "C19" + Environment.TickCount, 4, out dmDevice);
			Assert.NotNull(device);
			// The out parameter is copied to a local because a C# lambda cannot capture an out
			// parameter.
			Device found = device;
			return fixture.OnUi(() => found.storageDev.odiDev.systemInfo.classicSystemInfo);
		}

		[Fact]
		public void J19_ClassicMenuSettings_WrittenFamiliesReadBack_ResetOneRestoresFactory()
		{
			Device device;
			COLDMDevice dmDevice;
			ClassicSystemInformation classic = PlugRecorder(out device, out dmDevice);
			Assert.NotNull(classic);

			// 一般メニュー：著者 ID と記録媒体を書き、読み返す（著者 ID は DVR 設定の UserID と同じ値）
			GeneralMenuInfo menu = null;
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.GetGeneralMenuInfo(out menu)));
			// "OLYMPUS" is the simulated device's factory "AuthorID" value.
			Assert.Equal("OLYMPUS", menu.authorID);
			menu.authorID = "DR JONES";
			menu.activeMediaSetting = MediaSetting.SDCard;
			// The volume is not part of the author ID or medium change; reading it back checks
			// that other fields survive the same write.
			menu.volume = 22;
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetGeneralMenuInfo(menu)));
			GeneralMenuInfo menuBack = null;
			MediaSetting media = MediaSetting.UnSupport;
			string userID = null;
			fixture.OnUi(() => classic.GetGeneralMenuInfo(out menuBack));
			fixture.OnUi(() => classic.GetActiveMedia(out media));
			fixture.OnUi(() => device.storageDev.GetAuthorID(out userID));
			Assert.Equal("DR JONES", menuBack.authorID);
			Assert.Equal("DR JONES", userID);
			Assert.Equal(MediaSetting.SDCard, media);
			Assert.Equal((byte)22, menuBack.volume);

			// ワークタイプ ID 表とジョブデータベース
			WorkTypeIDTable workTypes = new WorkTypeIDTable { workTypeIDList = new string[] { "Letter", "Memo", "Report", "Surgery" } };
			JobDatabaseInfo job = null;
			fixture.OnUi(() => classic.GetJobDatabaseInfo(out job));
			Assert.Equal("Letter", job.workTypeID);
			job.workTypeID = "Surgery";
			// 3 is the zero-based index of "Surgery" in the four-entry table written below.
			job.workTypeIDNumber = 3;
			job.priorityLevel = 1;
			// The table is written before the job entry, so "Surgery" is already in the device's
			// table when SetJobDatabaseInfo runs.
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetWorkTypeIDTable(workTypes)));
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetJobDatabaseInfo(job)));
			WorkTypeIDTable workTypesBack = null;
			JobDatabaseInfo jobBack = null;
			fixture.OnUi(() => classic.GetWorkTypeIDTable(out workTypesBack));
			fixture.OnUi(() => classic.GetJobDatabaseInfo(out jobBack));
			Assert.Equal(new string[] { "Letter", "Memo", "Report", "Surgery" }, workTypesBack.workTypeIDList);
			// The maximum reads back as 10 even though only four entries were written.
			Assert.Equal(10, workTypesBack.maxWorkTypeID);
			Assert.Equal("Surgery", jobBack.workTypeID);
			Assert.Equal((byte)3, jobBack.workTypeIDNumber);
			Assert.Equal((byte)1, jobBack.priorityLevel);

			// ジョブデータベースだけを工場出荷値に戻す：ワークタイプ ID 表と一般メニューはそのまま
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.ResetJobDatabaseInfo()));
			fixture.OnUi(() => classic.GetJobDatabaseInfo(out jobBack));
			fixture.OnUi(() => classic.GetWorkTypeIDTable(out workTypesBack));
			fixture.OnUi(() => classic.GetGeneralMenuInfo(out menuBack));
			Assert.Equal("Letter", jobBack.workTypeID);
			// Number 0 matches "Letter", which is entry 0 of the table that is still in place.
			Assert.Equal((byte)0, jobBack.workTypeIDNumber);
			Assert.Equal(new string[] { "Letter", "Memo", "Report", "Surgery" }, workTypesBack.workTypeIDList);
			Assert.Equal("DR JONES", menuBack.authorID);
		}

		[Theory]
		[InlineData(UpdateOption.Immediate, "IOLDMTimerRecordingInfo2.Set")]
		[InlineData(UpdateOption.Deferred, "IOLDMTimerRecordingInfo2.Flush")]
		public void UpdateOption_ImmediateCallsSet_DeferredCallsFlush(UpdateOption option, string commit)
		{
			Device device;
			COLDMDevice dmDevice;
			ClassicSystemInformation classic = PlugRecorder(out device, out dmDevice);
			TimerRecordingInfo timer = null;
			fixture.OnUi(() => classic.GetTimerRecordingInfo(out timer));
			timer.enableList[1] = OnOffSetting.On;
			timer.timerScheduleList[1] = Schedule.Friday;
			timer.startTimeList[1] = new DateTime(2026, 3, 6, 14, 30, 0);
			timer.recordModeList[1] = RecMode.DssSP;
			timer.folderNoList[1] = DeviceVoiceFolderNo.FolderC;

			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetTimerRecordingInfo(timer, option)));

			// The test takes the last entry of Commits as the one made by the
			// SetTimerRecordingInfo call above.
			string[] commits = dmDevice.Device.Commits;
			Assert.Equal(commit, commits[commits.Length - 1]);
			TimerRecordingInfo back = null;
			fixture.OnUi(() => classic.GetTimerRecordingInfo(out back));
			Assert.Equal(OnOffSetting.On, back.enableList[1]);
			Assert.Equal(Schedule.Friday, back.timerScheduleList[1]);
			Assert.Equal(new DateTime(2026, 3, 6, 14, 30, 0), back.startTimeList[1]);
			Assert.Equal(RecMode.DssSP, back.recordModeList[1]);
			Assert.Equal(DeviceVoiceFolderNo.FolderC, back.folderNoList[1]);
			// Slot 0 was not touched and must keep Off, which shows the write replaced slot 1
			// only.
			Assert.Equal(OnOffSetting.Off, back.enableList[0]);
		}

		[Fact]
		public void UpdateOption_OnlyDeferredGeneralMenuSetTellsTheAuthorID()
		{
			Device device;
			COLDMDevice dmDevice;
			ClassicSystemInformation classic = PlugRecorder(out device, out dmDevice);
			List<string> told = new List<string>();
			// The list is locked because the handler adds to it while WaitFor polls it from the
			// test.
			device.AuthorIDChangeNotify += (sender, e) => { lock (told) { told.Add(e.authorID); } };
			GeneralMenuInfo menu = null;
			fixture.OnUi(() => classic.GetGeneralMenuInfo(out menu));

			menu.authorID = "NOW";
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetGeneralMenuInfo(menu, UpdateOption.Immediate)));
			menu.authorID = "";
			// An empty author ID is refused with SettingUnsuccessful, and even this failed write
			// must not raise the event.
			Assert.Equal(ResultCode.SettingUnsuccessful, fixture.OnUi(() => classic.SetGeneralMenuInfo(menu, UpdateOption.Immediate)));
			fixture.Settle();
			Assert.Empty(told);

			menu.authorID = "LATER";
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetGeneralMenuInfo(menu, UpdateOption.Deferred)));
			Assert.True(fixture.WaitFor(() => { lock (told) { return told.Contains("LATER"); } }, 5000));
		}

		[Theory]
		[InlineData(210u, 310u)]
		[InlineData(200u, 290u)]
		public void VersionGates_OlderFirmwareNeitherWritesDvmNorActiveMedia(uint voiceRecordVersion, uint generalMenuVersion)
		{
			Device device;
			COLDMDevice dmDevice;
			ClassicSystemInformation classic = PlugRecorder(out device, out dmDevice);
			// Keys of the form "Interface.Name" give these two interfaces their own versions,
			// apart from the common "Version" of 310.
			dmDevice.Device.SetDefault("IOLDMVoiceRecordInfo2.Version", voiceRecordVersion);
			dmDevice.Device.SetDefault("IOLDMGeneralMenuInfo3.Version", generalMenuVersion);
			bool newer = voiceRecordVersion >= 210u;

			VoiceRecordInfo record = null;
			fixture.OnUi(() => classic.GetVoiceRecordInfo(out record));
			record.dvm = DVMSetting.High;
			record.recSensitivity = RecSensitivity.Conference;
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetVoiceRecordInfo(record)));
			GeneralMenuInfo menu = null;
			fixture.OnUi(() => classic.GetGeneralMenuInfo(out menu));
			menu.activeMediaSetting = MediaSetting.SDCard;
			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetGeneralMenuInfo(menu)));

			VoiceRecordInfo recordBack = null;
			GeneralMenuInfo menuBack = null;
			MediaSetting media = MediaSetting.UnSupport;
			fixture.OnUi(() => classic.GetVoiceRecordInfo(out recordBack));
			fixture.OnUi(() => classic.GetGeneralMenuInfo(out menuBack));
			ResultCode mediaResult = fixture.OnUi(() => classic.GetActiveMedia(out media));
			// recSensitivity is written under both rows, which shows the version check holds back
			// only the dvm field.
			Assert.Equal(RecSensitivity.Conference, recordBack.recSensitivity);
			Assert.Equal(newer ? DVMSetting.High : DVMSetting.Off, recordBack.dvm);
			// The raw device value shows whether the medium write reached the recorder: 1 after
			// SDCard was written, otherwise still the factory 0.
			Assert.Equal(newer ? (byte)1 : (byte)0, Convert.ToByte(dmDevice.Device.GetValue("ActiveMediaSetting")));
			Assert.Equal(newer ? MediaSetting.SDCard : MediaSetting.UnSupport, menuBack.activeMediaSetting);
			// Under the older general menu version the medium reads as UnSupport, and
			// GetActiveMedia returns BadTimingDueToOperationStatus instead of NoError.
			Assert.Equal(newer ? ResultCode.NoError : ResultCode.BadTimingDueToOperationStatus, mediaResult);
		}

		[Theory]
		[InlineData((ushort)0xFAFA)]
		[InlineData((ushort)5)]
		public void VoicePlaybackSet_WritesSkipModesOrSkipIntervalsAsTheRecorderSupports(ushort skipSetting)
		{
			Device device;
			COLDMDevice dmDevice;
			ClassicSystemInformation classic = PlugRecorder(out device, out dmDevice);
			dmDevice.Device.SetDefault("IOLDMPlaybackSupportInfo.BackSkipSetting", skipSetting);
			dmDevice.Device.SetDefault("IOLDMPlaybackSupportInfo.ForwardSkipSetting", skipSetting);
			// In this test only 0xFAFA stands for mode support; the row with 5 stands for the
			// interval case.
			bool modes = skipSetting == 0xFAFA;
			VoicePlaybackInfo playback = null;
			fixture.OnUi(() => classic.GetVoicePlaybackInfo(out playback));
			playback.setRewMode = RewMode.Rew2s;
			playback.backSkipInterval = 7;
			playback.skipIntervalMode = SkipInterval.Min1;
			playback.forwardSkipInterval = 30;
			playback.noiseCancel = NoiseCancelMode.High;

			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetVoicePlaybackInfo(playback)));

			VoicePlaybackInfo back = null;
			fixture.OnUi(() => classic.GetVoicePlaybackInfo(out back));
			Assert.Equal(modes ? RewMode.Rew2s : RewMode.Nomal, back.setRewMode);
			Assert.Equal(modes ? (ushort)3 : (ushort)7, back.backSkipInterval);
			Assert.Equal(modes ? SkipInterval.Min1 : SkipInterval.FileSkip, back.skipIntervalMode);
			Assert.Equal(modes ? (ushort)10 : (ushort)30, back.forwardSkipInterval);
			// Noise cancel is written under both rows, which shows the support value decides only
			// the skip fields.
			Assert.Equal(NoiseCancelMode.High, back.noiseCancel);
		}

		[Fact]
		public void VoiceDisplaySet_RefusesModesTheRecorderDoesNotShow()
		{
			Device device;
			COLDMDevice dmDevice;
			ClassicSystemInformation classic = PlugRecorder(out device, out dmDevice);
			// 再生画面：再生時間とシークバー（下段表示あり）、録音画面：レベルメーターと録音時間
			dmDevice.Device.SetDefault("IOLDMDisplaySupportInfo.VoiceModePlay", (ushort)0x8003);
			dmDevice.Device.SetDefault("IOLDMDisplaySupportInfo.VoiceModeRec", (ushort)0x0005);
			// DownSeekBar and RecordingTime are the modes the support values above allow; FileName
			// and MemoryBar are not.
			VoiceDisplayInfo display = new VoiceDisplayInfo { modePlay = DispModePlay.DownSeekBar, modeRec = DispModeRec.RecordingTime };
			VoiceDisplayInfo unsupported = new VoiceDisplayInfo { modePlay = DispModePlay.FileName, modeRec = DispModeRec.MemoryBar };

			Assert.Equal(ResultCode.NoError, fixture.OnUi(() => classic.SetVoiceDisplayInfo(display)));
			Assert.Equal(ResultCode.SettingUnsuccessful, fixture.OnUi(() => classic.SetVoiceDisplayInfo(unsupported)));

			VoiceDisplayInfo back = null;
			fixture.OnUi(() => classic.GetVoiceDisplayInfo(out back));
			Assert.Equal(DispModePlay.DownSeekBar, back.modePlay);
			Assert.Equal(DispModeRec.RecordingTime, back.modeRec);
		}

		[Fact]
		public void TablesLongerThanTheirMaximum_AreRefusedAndLeftUnchanged()
		{
			Device device;
			COLDMDevice dmDevice;
			ClassicSystemInformation classic = PlugRecorder(out device, out dmDevice);

			// Eleven comments, while the factory table read back below holds three.
			CommentTableInfo comments = new CommentTableInfo { commentList = new string[11] };
			for (int i = 0; i < comments.commentList.Length; i++)
			{
				comments.commentList[i] = "C" + i;
			}
			AlarmPlaybackInfo alarm = null;
			fixture.OnUi(() => classic.GetAlarmPlaybackInfo(out alarm));
			// Four alarm entries, while the factory list has three.
			alarm.enableList = new OnOffSetting[] { OnOffSetting.On, OnOffSetting.On, OnOffSetting.On, OnOffSetting.On };
			// This table has the same count as the factory author table, two entries, but its
			// second ID is 17 characters long, so the refusal rests on that ID's length.
			AuthorIDTable authors = new AuthorIDTable { authorIDList = new string[] { "SHORT", "AUTHOR ID OF 17 B" } };

			Assert.Equal(ResultCode.SettingUnsuccessful, fixture.OnUi(() => classic.SetCommentTableInfo(comments)));
			Assert.Equal(ResultCode.SettingUnsuccessful, fixture.OnUi(() => classic.SetAlarmPlaybackInfo(alarm)));
			Assert.Equal(ResultCode.SettingUnsuccessful, fixture.OnUi(() => classic.SetAuthorIDTable(authors)));

			CommentTableInfo commentsBack = null;
			AlarmPlaybackInfo alarmBack = null;
			AuthorIDTable authorsBack = null;
			fixture.OnUi(() => classic.GetCommentTableInfo(out commentsBack));
			fixture.OnUi(() => classic.GetAlarmPlaybackInfo(out alarmBack));
			fixture.OnUi(() => classic.GetAuthorIDTable(out authorsBack));
			Assert.Equal(new string[] { "Urgent", "Confidential", "Call back" }, commentsBack.commentList);
			Assert.Equal(new OnOffSetting[] { OnOffSetting.Off, OnOffSetting.Off, OnOffSetting.Off }, alarmBack.enableList);
			Assert.Equal(new string[] { "OLYMPUS", "DR SMITH" }, authorsBack.authorIDList);
		}

		[Fact]
		public void NullArgument_IsRefusedWithNullReferenceError()
		{
			Device device;
			COLDMDevice dmDevice;
			ClassicSystemInformation classic = PlugRecorder(out device, out dmDevice);
			// The commit count is taken before the calls, so the check at the end shows that no
			// null argument led to a commit on the device.
			int commits = dmDevice.Device.Commits.Length;

			// Setters with and without an UpdateOption must each reject null with
			// NullReferenceError.
			Assert.Equal(ResultCode.NullReferenceError, fixture.OnUi(() => classic.SetGeneralMenuInfo(null)));
			Assert.Equal(ResultCode.NullReferenceError, fixture.OnUi(() => classic.SetMusicPlaybackInfo(null, UpdateOption.Immediate)));
			Assert.Equal(ResultCode.NullReferenceError, fixture.OnUi(() => classic.SetOptionItemIDTable(null)));
			Assert.Equal(commits, dmDevice.Device.Commits.Length);
		}
	}
}
