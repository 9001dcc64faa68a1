/*
 * Exercises the settings object for version 3 and later, reached through
 * storageDev.odiDev.systemInfo.system3Info on a simulated recorder. Each test plugs its own
 * recorder under a distinct serial and keeps the wrapper in the dmDevice field. It then
 * round-trips a settings class: Get, change fields, Set, Get again, and compare with
 * AssertSameFields. LastCommit and GetValue show whether a write reached the recorder through Set
 * or through Flush. Several tests change a Version default after plugging to show that writes
 * depend on the interface version. They also show that a refused write returns the flush-error
 * code and leaves the earlier values readable.
 */
using System;
using System.Reflection;
using DSS.DeviceOperation;
using weltaro;
using Xunit;

namespace DSS.DeviceOperation.Tests
{
	[Collection("Device manager")]
	public class SystemInformationSinceVer3Tests : IDisposable
	{
		private readonly DeviceManagerFixture fixture;
		/// <summary>
		/// Overwritten by every PlugRecorder call, so LastCommit and direct GetValue checks always
		/// look at the most recently plugged recorder.
		/// </summary>
		private COLDMDevice dmDevice;

		public SystemInformationSinceVer3Tests(DeviceManagerFixture fixture)
		{
			this.fixture = fixture;
		}

		public void Dispose()
		{
			fixture.UnplugAll();
		}

		/// <summary>ODI 録音機（コンポジット）をつなぎ、その Ver3 以降の設定を返す</summary>
		private SystemInformationSinceVer3 PlugRecorder(string serial)
		{
			// Each test passes its own serial, which keeps the recorders of different tests apart.
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", serial, 4, out dmDevice);
			Assert.NotNull(device);
			// system3Info is fetched on the UI thread, like every later call on it.
			SystemInformationSinceVer3 v3 = fixture.OnUi(() => device.storageDev.odiDev.systemInfo.system3Info);
			Assert.NotNull(v3);
			return v3;
		}

		private string LastCommit()
		{
			string[] commits = dmDevice.Device.Commits;
			// An empty log gives null, so an assert against an expected commit name fails with a
			// clear mismatch instead of an index exception.
			return commits.Length == 0 ? null : commits[commits.Length - 1];
		}

		/// <summary>公開フィールドを（配列は要素ごと、入れ子のクラスも）比べる</summary>
		private static void AssertSameFields(object expected, object actual)
		{
			// Compares only public instance fields; properties are not looked at.
			foreach (FieldInfo field in expected.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object e = field.GetValue(expected);
				object a = field.GetValue(actual);
				Array ea = e as Array;
				// Non-array fields go through object.Equals, so a nested class held directly in a
				// field is compared by reference unless it overrides Equals.
				if (ea == null)
				{
					Assert.True(Equals(e, a), field.Name + ": " + e + " != " + a);
					continue;
				}
				Array aa = (Array)a;
				// A null actual array or a length mismatch fails before any element is indexed.
				Assert.True(aa != null && ea.Length == aa.Length, field.Name + ": length");
				for (int i = 0; i < ea.Length; i++)
				{
					object ei = ea.GetValue(i);
					// Reference-type elements other than strings, such as OptionItemData, are
					// compared field by field through recursion; strings and value types use
					// Equals.
					if (ei != null && !ei.GetType().IsValueType && !(ei is string))
					{
						AssertSameFields(ei, aa.GetValue(i));
					}
					else
					{
						Assert.True(Equals(ei, aa.GetValue(i)), field.Name + "[" + i + "]: " + ei + " != " + aa.GetValue(i));
					}
				}
			}
		}

		private static OptionItemData OptionItem(string label, string defaultText)
		{
			OptionItemData item = new OptionItemData();
			// Fills one entry per slot, up to WORKTYPE_LIST_OPTIONITEM_COUNT, in the arrays the
			// new OptionItemData provides. Neighbouring slots differ, so a shifted or truncated
			// write shows up in the comparison.
			for (int j = 0; j < SystemInformationSinceVer3.WORKTYPE_LIST_OPTIONITEM_COUNT; j++)
			{
				item.labelList[j] = label + j;
				item.inputList[j] = j % 2 == 0 ? OnOffSetting.On : OnOffSetting.Off;
				// Slot 0 gets On, button value 0, start digit 1 and stop digit 5, while slot 1
				// gets Off, button value 1, digits 2 and 6; j % 3 cycles the raw values 0, 1, 2.
				item.inputButtonDefaultList[j] = (InputButtonDefault)(j % 3);
				item.barcordStartDigitsList[j] = (byte)(j + 1);
				item.barcordStopDigitsList[j] = (byte)(j + 5);
				item.defaultList[j] = defaultText + j;
			}
			return item;
		}

		[Fact]
		public void J20_SinceVer3SettingsAreWrittenReadBackAndReset()
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-J20");

			DictationSetting dictation = null;
			WorkTypeList worktypes = null;
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.GetDictationSetting(out dictation)));
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.GetWorkTypeList(out worktypes)));
			// Factory state is DssPro with two work types.
			Assert.Equal(DSSMode.DssPro, dictation.dssModeSetting);
			Assert.Equal(new[] { "Letter", "Memo" }, worktypes.workTypeNameList);

			dictation.dssModeSetting = DSSMode.ClassicDss;
			dictation.recordingModeSetting = RecFunction.Insert;
			dictation.downloadFileLockSetting = LockSetting.Lock;
			worktypes.promptSetting = OnOffSetting.On;
			worktypes.promptLockSetting = LockSetting.Lock;
			worktypes.workTypeLockSetting = LockSetting.Lock;
			// Three work types, with an entry count and three-element barcode and option lists to
			// match.
			worktypes.workTypeNameList = new[] { "Letter", "Memo", "Report" };
			worktypes.workTypeListEntry = 3;
			// Active list 2 falls within the three entries.
			worktypes.activeWorkTypeList = 2;
			worktypes.barcodeOptionList = new[] { BarcodeOption.Individual, BarcodeOption.All, BarcodeOption.Individual };
			worktypes.optionItemDataList = new[] { OptionItem("Patient", "P"), OptionItem("Ward", "W"), OptionItem("Room", "R") };
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetDictationSetting(dictation)));
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetWorkTypeList(worktypes)));

			DictationSetting dictationRead = null;
			WorkTypeList worktypesRead = null;
			fixture.OnUi(() => v3.GetDictationSetting(out dictationRead));
			fixture.OnUi(() => v3.GetWorkTypeList(out worktypesRead));
			// Every field written must come back equal, down to each OptionItemData element.
			AssertSameFields(dictation, dictationRead);
			AssertSameFields(worktypes, worktypesRead);

			// 一つの分類だけを工場出荷値に戻す
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.ResetWorkTypeList()));
			fixture.OnUi(() => v3.GetWorkTypeList(out worktypesRead));
			fixture.OnUi(() => v3.GetDictationSetting(out dictationRead));
			Assert.Equal(new[] { "Letter", "Memo" }, worktypesRead.workTypeNameList);
			// After the reset no work type is active, marked by the class constant
			// noActiveWorkTypeListNumber.
			Assert.Equal(WorkTypeList.noActiveWorkTypeListNumber, worktypesRead.activeWorkTypeList);
			// The default label "Patient" differs from the "Patient0" written earlier, which shows
			// that the option items were reset too.
			Assert.Equal("Patient", worktypesRead.optionItemDataList[0].labelList[0]);
			Assert.Equal(DSSMode.ClassicDss, dictationRead.dssModeSetting);
		}

		[Fact]
		public void SetDataHelpers_WriteEveryFieldTheirGetReads()
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-HELPERS");

			AuthorProfileList authors = null;
			FolderPropertyList folders = null;
			FunctionButtonSetting buttons = null;
			fixture.OnUi(() => v3.GetAuthorProfileList(out authors));
			fixture.OnUi(() => v3.GetFolderPropertyList(out folders));
			fixture.OnUi(() => v3.GetFunctionButtonSetting(out buttons));

			authors.promptSetting = OnOffSetting.On;
			authors.promptLockSetting = LockSetting.Lock;
			// Three IDs, with a matching count and priority list; active entry 2 is within them.
			authors.authorIDList = new[] { "SMITH", "JONES", "LEE" };
			authors.numOfAuthorProfileList = 3;
			authors.priorityLevelList = new byte[] { 1, 15, 7 };
			authors.activeAuthorProfileList = 2;
			authors.authorProfileLockSetting = LockSetting.Lock;

			// The recorder defaults to seven folder entries, and the loop changes each one.
			Assert.Equal(7, folders.numOfEntry);
			for (int i = 0; i < folders.numOfEntry; i++)
			{
				folders.folderPropertyList[i] = EnableSetting.Disable;
				folders.folderPropertyLockSettingList[i] = LockSetting.Lock;
				folders.folderNameList[i] = "Work " + i;
				// i - 1 gives folder 0 the work type -1 and folder 6 the work type 5.
				folders.assignedWorkTypeList[i] = i - 1;
				folders.deleteLockFlgList[i] = LockSetting.Lock;
				folders.encryptionflgList[i] = OnOffSetting.On;
				folders.encryptionFormatList[i] = EncryptionFormat.High;
				folders.voiceRecognitionPropertyList[i] = (VoiceRecognitionSetting)1;
			}
			// Two password entries, the second null; the checks below show the list is written but
			// not returned by a read.
			folders.encryptionPasswardList = new[] { "secret0", null };

			buttons.slideButtonTypeSetting = SliderType.TypeB;
			buttons.slideButtonTypeLockSetting = LockSetting.Lock;
			buttons.recButtonModeSetting = RecButtonMode.Continuously;
			buttons.recButtonModeLockSetting = LockSetting.Lock;
			buttons.functionButtonListLockSetting = LockSetting.Lock;
			// Three buttons, each with one function per mode in the four lists that follow.
			buttons.buttonIDList = new[] { ButtonID.CustomB, ButtonID.CustomC, ButtonID.CustomD };
			buttons.functionAtNewModeList = new[] { FunctionID.Information, FunctionID.Disable, FunctionID.FolderCopy };
			buttons.functionAtStopModeList = new[] { FunctionID.NewButton, FunctionID.PendingButton, FunctionID.IndexButton };
			buttons.functionAtRecModeList = new[] { FunctionID.DisplayButton, FunctionID.IndexButton, FunctionID.Disable };
			buttons.functionAtPlayModeList = new[] { FunctionID.VoiceRecognition, FunctionID.SpeedButton, FunctionID.FileLock };

			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetAuthorProfileList(authors)));
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetFolderPropertyList(folders)));
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetFunctionButtonSetting(buttons)));

			AuthorProfileList authorsRead = null;
			FolderPropertyList foldersRead = null;
			FunctionButtonSetting buttonsRead = null;
			fixture.OnUi(() => v3.GetAuthorProfileList(out authorsRead));
			fixture.OnUi(() => v3.GetFolderPropertyList(out foldersRead));
			fixture.OnUi(() => v3.GetFunctionButtonSetting(out buttonsRead));
			AssertSameFields(authors, authorsRead);
			AssertSameFields(buttons, buttonsRead);
			// パスワードは書き込みだけ（取得では null）
			Assert.Null(foldersRead.encryptionPasswardList);
			// The first password is stored on the recorder under its own indexed key.
			Assert.Equal("secret0", dmDevice.Device.GetValue("EncryptionPassward[0]"));
			// Cleared on the expected object so AssertSameFields matches the null list read back.
			folders.encryptionPasswardList = null;
			AssertSameFields(folders, foldersRead);

			// 著者プロファイルの表は録音機の著者 ID とは別
			BasicGeneralSetting general = null;
			fixture.OnUi(() => v3.GetBasicGeneralSetting(out general));
			// The recorder's general author ID still holds its default after the profile list was
			// written.
			Assert.Equal("OLYMPUS", general.authorID);
		}

		[Fact]
		public void UpdateOption_WithoutPowerResetCallsSet_WithPowerResetCallsFlush()
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-OPTION");

			BasicRecordingSetting recording = null;
			fixture.OnUi(() => v3.GetBasicRecordingSetting(out recording));
			recording.recordingFormatSetting = RecMode.DssSP;
			// WithoutRecorderPowerReset commits through Set, which the last commit name proves.
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetBasicRecordingSetting(recording, UpdateOption.WithoutRecorderPowerReset)));
			Assert.Equal("IOLDMBasicRecordingSetting2.Set", LastCommit());
			Assert.Equal((byte)RecMode.DssSP, dmDevice.Device.GetValue("RecordingFormatSetting"));

			recording.microphoneSensitivitySetting = RecSensitivity.Conference;
			// With no option given, the write commits through Flush instead.
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetBasicRecordingSetting(recording)));
			Assert.Equal("IOLDMBasicRecordingSetting2.Flush", LastCommit());
			Assert.Equal((byte)RecSensitivity.Conference, dmDevice.Device.GetValue("MicrophoneSensitivitySetting"));
		}

		[Fact]
		public void ClonedSettingsShareNoEntriesWithTheirOriginal()
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-CLONE");
			WorkTypeList worktypes = null;
			FolderPropertyList folders = null;
			fixture.OnUi(() => v3.GetWorkTypeList(out worktypes));
			fixture.OnUi(() => v3.GetFolderPropertyList(out folders));

			// The clone must copy nested arrays: a label changed in the copy's first option item
			// must not show in the original.
			WorkTypeList worktypesCopy = (WorkTypeList)worktypes.Clone();
			worktypesCopy.optionItemDataList[0].labelList[0] = "Changed";
			Assert.Equal("Patient", worktypes.optionItemDataList[0].labelList[0]);
			FolderPropertyList foldersCopy = (FolderPropertyList)folders.Clone();
			EncryptionFormat format = folders.encryptionFormatList[0];
			// Chooses a value different from the current one, whichever it is, so a shared array
			// would always be detected.
			foldersCopy.encryptionFormatList[0] = (format == EncryptionFormat.High) ? EncryptionFormat.Standard : EncryptionFormat.High;
			Assert.Equal(format, folders.encryptionFormatList[0]);
			BasicAuthorInfo author = new BasicAuthorInfo { AuthorID = "SMITH", folderNameList = new[] { "Folder A" } };
			((BasicAuthorInfo)author.Clone()).folderNameList[0] = "Changed";
			Assert.Equal("Folder A", author.folderNameList[0]);
		}

		[Fact]
		public void ActiveMediaLock_RefusesSetActiveMedia()
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-LOCK");

			BasicGeneralSetting general = null;
			fixture.OnUi(() => v3.GetBasicGeneralSetting(out general));
			// The recorder was plugged in composite USB mode.
			Assert.Equal(SetModeKind.Composite, general.usbModeSetting);
			general.activeMediaLockSetting = LockSetting.Lock;
			// The lock is written through the general setting, committed without a power reset.
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetBasicGeneralSetting(general, UpdateOption.WithoutRecorderPowerReset)));

			MediaSetting media = MediaSetting.UnSupport;
			// While locked, SetActiveMedia answers LockError and the media stays Internal.
			Assert.Equal(ResultCode.LockError, fixture.OnUi(() => v3.SetActiveMedia(MediaSetting.SDCard)));
			fixture.OnUi(() => v3.GetActiveMedia(out media));
			Assert.Equal(MediaSetting.Internal, media);

			general.activeMediaLockSetting = LockSetting.Unlock;
			// The unlock result is not asserted; the successful switch that follows shows that it
			// took effect.
			fixture.OnUi(() => v3.SetBasicGeneralSetting(general, UpdateOption.WithoutRecorderPowerReset));
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetActiveMedia(MediaSetting.SDCard)));
			fixture.OnUi(() => v3.GetActiveMedia(out media));
			Assert.Equal(MediaSetting.SDCard, media);
		}

		[Fact]
		public void AdvancedDisplay_Version310KeepsAreasDistinct_OtherVersionsSwapAndSetLedColours()
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-ADVDISP");

			AdvancedDisplaySetting display = null;
			AdvancedDisplaySetting read = null;
			fixture.OnUi(() => v3.GetAdvancedDisplaySetting(out display));

			// 310（DS-7000）：三つの領域、同じ表示は二か所に置けない、LED 色は書かない
			display.upperAreaSetting = DisplayAreaSetting.WorkType;
			display.middleAreaSetting = DisplayAreaSetting.FileName;
			display.lowerAreaSetting = DisplayAreaSetting.AuthorID;
			display.LedColorOverwriteRec = LedColor.Red;
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetAdvancedDisplaySetting(display)));
			fixture.OnUi(() => v3.GetAdvancedDisplaySetting(out read));
			Assert.Equal(new[] { DisplayAreaSetting.WorkType, DisplayAreaSetting.FileName, DisplayAreaSetting.AuthorID },
				new[] { read.upperAreaSetting, read.middleAreaSetting, read.lowerAreaSetting });
			// The colour written above is read back as UnSupport at this version.
			Assert.Equal(LedColor.UnSupport, read.LedColorOverwriteRec);

			display.upperAreaSetting = DisplayAreaSetting.LevelMeter;
			display.middleAreaSetting = DisplayAreaSetting.LevelMeter;
			// Placing one display in two areas is refused with the flush-error code, and the read
			// below still finds the earlier upper area.
			Assert.Equal(ResultCode.OlympusFlushError, fixture.OnUi(() => v3.SetAdvancedDisplaySetting(display)));
			fixture.OnUi(() => v3.GetAdvancedDisplaySetting(out read));
			Assert.Equal(DisplayAreaSetting.WorkType, read.upperAreaSetting);

			// それ以外（DS-5000）：上下の入れ替え、LED 色を書く、上下が同じなら誤り
			dmDevice.Device.SetDefault("IOLDMAdvancedDisplaySetting4.Version", 300u);
			display.upperAreaSetting = DisplayAreaSetting.AuthorID;
			display.middleAreaSetting = DisplayAreaSetting.FileName;
			display.lowerAreaSetting = DisplayAreaSetting.WorkType;
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetAdvancedDisplaySetting(display)));
			fixture.OnUi(() => v3.GetAdvancedDisplaySetting(out read));
			// Upper and lower come back as written, and this time the LED colour is stored.
			Assert.Equal(DisplayAreaSetting.AuthorID, read.upperAreaSetting);
			Assert.Equal(DisplayAreaSetting.WorkType, read.lowerAreaSetting);
			Assert.Equal(LedColor.Red, read.LedColorOverwriteRec);

			// Lower now equals upper (AuthorID), which this version refuses.
			display.lowerAreaSetting = DisplayAreaSetting.AuthorID;
			Assert.Equal(ResultCode.OlympusFlushError, fixture.OnUi(() => v3.SetAdvancedDisplaySetting(display)));
		}

		[Theory]
		[InlineData(310u, 301u, true)]
		[InlineData(300u, 300u, false)]
		public void BasicDisplayAndFootPedal_WriteTheirNewerFieldsOnlyFromTheirVersion(uint displayVersion, uint pedalVersion, bool newer)
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-VER" + displayVersion);
			// Both versions are set after plugging: row one uses 310 and 301, row two 300 for
			// both.
			dmDevice.Device.SetDefault("IOLDMBasicDisplaySetting3.Version", displayVersion);
			dmDevice.Device.SetDefault("IOLDMFootPedalSetting3.Version", pedalVersion);

			BasicDisplaySetting display = null;
			FootPedalSetting pedal = null;
			fixture.OnUi(() => v3.GetBasicDisplaySetting(out display));
			fixture.OnUi(() => v3.GetFootPedalSetting(out pedal));
			display.contrastSetting = 9;
			display.lightingTimeSetting = LightingTimeSetting.Min1;
			pedal.operationType = FootSwitchOperationType.Transcription;
			pedal.functionAtFF = FunctionID.FootSWEofBofButton;
			pedal.functionAtTOP = FunctionID.FootSWPriorityButton;
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetBasicDisplaySetting(display)));
			// At pedal version 300 the newer pedal values make the whole write fail, while the
			// display write at 300 still returns success.
			Assert.Equal(newer ? ResultCode.Sucsess : ResultCode.OlympusFlushError, fixture.OnUi(() => v3.SetFootPedalSetting(pedal)));

			fixture.OnUi(() => v3.GetBasicDisplaySetting(out display));
			fixture.OnUi(() => v3.GetFootPedalSetting(out pedal));
			// Contrast is stored at either version; only the lighting time depends on version 310
			// and otherwise reads back as Sec10.
			Assert.Equal(9, display.contrastSetting);
			Assert.Equal(newer ? LightingTimeSetting.Min1 : LightingTimeSetting.Sec10, display.lightingTimeSetting);
			// A refused pedal write leaves all three pedal fields at their defaults.
			Assert.Equal(newer ? FootSwitchOperationType.Transcription : FootSwitchOperationType.Dictation, pedal.operationType);
			Assert.Equal(newer ? FunctionID.FootSWEofBofButton : FunctionID.FootSWFfButton, pedal.functionAtFF);
			Assert.Equal(newer ? FunctionID.FootSWPriorityButton : FunctionID.FootSWIndexButton, pedal.functionAtTOP);
		}

		[Theory]
		[InlineData(303u, FunctionID.VoiceRecognition, true)]
		[InlineData(302u, FunctionID.VoiceRecognition, false)]
		[InlineData(302u, FunctionID.FileCopy, true)]
		[InlineData(301u, FunctionID.FileCopy, false)]
		public void FunctionButtons_StopModeFunctionsFollowTheVersion(uint version, FunctionID function, bool accepted)
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-FB" + version + function);
			// VoiceRecognition is accepted from version 303 and FileCopy from 302; each row one
			// version lower is refused.
			dmDevice.Device.SetDefault("IOLDMFunctionButtonSetting2.Version", version);

			FunctionButtonSetting buttons = null;
			fixture.OnUi(() => v3.GetFunctionButtonSetting(out buttons));
			buttons.functionAtStopModeList[0] = function;
			Assert.Equal(accepted ? ResultCode.Sucsess : ResultCode.OlympusFlushError, fixture.OnUi(() => v3.SetFunctionButtonSetting(buttons)));

			fixture.OnUi(() => v3.GetFunctionButtonSetting(out buttons));
			// A refused write leaves stop-mode slot 0 at its default, FolderButton.
			Assert.Equal(accepted ? function : FunctionID.FolderButton, buttons.functionAtStopModeList[0]);
		}

		[Fact]
		public void TableOrTextLongerThanItsMaximum_IsNotWritten()
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-TABLE");

			AuthorProfileList authors = null;
			fixture.OnUi(() => v3.GetAuthorProfileList(out authors));
			// The table holds at most 10 entries, so the 11 IDs below are one too many.
			Assert.Equal(10, authors.numOfMaxAuthorProfileList);
			authors.authorIDList = new string[11];
			for (int i = 0; i < authors.authorIDList.Length; i++)
			{
				authors.authorIDList[i] = "A" + i;
			}
			Assert.Equal(ResultCode.OlympusFlushError, fixture.OnUi(() => v3.SetAuthorProfileList(authors)));
			// Set() の経路も書き込みの失敗を返す
			Assert.Equal(ResultCode.OlympusFlushError, fixture.OnUi(() => v3.SetAuthorProfileList(authors, UpdateOption.WithoutRecorderPowerReset)));
			fixture.OnUi(() => v3.GetAuthorProfileList(out authors));
			// Neither attempt changed the stored list, which still holds its one default ID.
			Assert.Equal(new[] { "AUTHOR1" }, authors.authorIDList);

			FunctionButtonSetting buttons = null;
			fixture.OnUi(() => v3.GetFunctionButtonSetting(out buttons));
			// Four button IDs, where the stored table holds three.
			buttons.buttonIDList = new[] { ButtonID.CustomC, ButtonID.CustomD, ButtonID.CustomE, ButtonID.CustomA };
			Assert.Equal(ResultCode.OlympusFlushError, fixture.OnUi(() => v3.SetFunctionButtonSetting(buttons)));
			fixture.OnUi(() => v3.GetFunctionButtonSetting(out buttons));
			Assert.Equal(new[] { ButtonID.CustomA, ButtonID.CustomB, ButtonID.CustomC }, buttons.buttonIDList);

			AdvancedGeneralSetting general = null;
			fixture.OnUi(() => v3.GetAdvancedGeneralSetting(out general));
			// splashMessageSize + 1 characters is refused, while exactly splashMessageSize is
			// accepted and read back whole.
			general.splashMessageStr = new string('x', general.splashMessageSize + 1);
			Assert.Equal(ResultCode.OlympusFlushError, fixture.OnUi(() => v3.SetAdvancedGeneralSetting(general)));
			general.splashMessageStr = new string('x', general.splashMessageSize);
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetAdvancedGeneralSetting(general)));
			fixture.OnUi(() => v3.GetAdvancedGeneralSetting(out general));
			Assert.Equal(new string('x', general.splashMessageSize), general.splashMessageStr);
		}

		[Fact]
		public void SetPinCode_NeedsTheCurrentPin()
		{
			SystemInformationSinceVer3 v3 = PlugRecorder("V3-PIN");

			// The current PIN comes first and the new one second. A wrong current PIN gives
			// LockError and nothing is committed to any security interface.
			Assert.Equal(ResultCode.LockError, fixture.OnUi(() => v3.SetPinCode("1234", "5678")));
			Assert.DoesNotContain(dmDevice.Device.Commits, c => c.StartsWith("IOLDMSecuritySetting"));
			// 0000 is accepted as the current PIN on a freshly plugged recorder.
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetPinCode("0000", "5678")));
			// The pattern accepts any single-digit version of the security interface, ending in
			// Flush.
			Assert.Matches(@"^IOLDMSecuritySetting\d\.Flush$", LastCommit());
			// After the change 0000 no longer counts as current, while 5678 does.
			Assert.Equal(ResultCode.LockError, fixture.OnUi(() => v3.SetPinCode("0000", "1111")));
			Assert.Equal(ResultCode.Sucsess, fixture.OnUi(() => v3.SetPinCode("5678", "1111")));
		}
	}
}
