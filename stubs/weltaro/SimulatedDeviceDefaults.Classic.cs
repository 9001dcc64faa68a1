//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）：クラシック（DVR-S1 互換）メニュー設定の工場出荷値
//
// IOLDMGeneralMenuInfo3 ～ IOLDMOptionItemIDTable2 の 15 インターフェイス。
// 表は最大数ぶんの枠をすべて持ち（登録数より後ろは空）、登録数・最大数・サイズ（バイト数）は表と合う。
// 別のインターフェイスが同じ名前を別の意味で持つ項目は "インターフェイス名.名前" で持つ。
// 機器の著者 ID（"AuthorID"）と記録媒体（"ActiveMediaSetting"）、バックライト・音量は
// 新旧両世代のインターフェイスが指す同じ設定なので共通の名前で持つ。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;

namespace weltaro
{
	internal static partial class SimulatedDeviceDefaults
	{
		// 表の最大数
		private const ushort ClassicMaxAlarmSetup = 3;
		private const ushort ClassicMaxTimerRecSetup = 3;
		private const ushort ClassicMaxTableEntry = 10;

		static partial void AddClassicDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind)
		{
			if (kind != SimulatedDeviceKind.OdiRecorder)
			{
				return;
			}

			// 版数：一般メニューは第 3 世代（300 以上で記録媒体の設定を持つ）、他は第 2 世代（210 以上で DVM を持つ）
			d["IOLDMGeneralMenuInfo3.Version"] = 310u;
			foreach (string name in new string[] { "IOLDMAlarmPlaybackInfo2", "IOLDMVoiceGuidanceInfo2", "IOLDMVoicePlaybackInfo2",
				"IOLDMVoiceRecordInfo2", "IOLDMVoiceDispInfo2", "IOLDMTimerRecordingInfo2", "IOLDMMusicPlaybackInfo2",
				"IOLDMMusicDispPlayInfo2", "IOLDMCommentTableInfo2", "IOLDMFolderTableInfo2", "IOLDMJobDatabaseInfo2",
				"IOLDMAuthorIDTable2", "IOLDMWorktypeIDTable2", "IOLDMOptionItemIDTable2" })
			{
				d[name + ".Version"] = 210u;
			}

			// 一般メニュー（IOLDMGeneralMenuInfo3）
			d["BeepSetting"] = (byte)0x02;                                   // BeepSoundSetting.Volume2
			d["LEDSetting"] = (byte)0x01;                                    // OnOffSetting.On
			d["BacklightSetting"] = (byte)0x01;                              // OnOffSetting.On
			d["LcdContrastSettting"] = (byte)6;                              // 1～12 の中ほど
			d["LcdDispLanguage"] = (byte)0x01;                               // LanguageSetting.English
			d["DateDispMode"] = (byte)0x01;                                  // DateFormat.mdy
			d["TimeDispMode"] = (byte)0x00;                                  // TimeFormat.Time12
			d["Volume"] = (byte)15;                                          // 0～30
			d["ClockData"] = new DateTime(2026, 1, 1, 0, 0, 0);
			d["UsbClassSetting"] = (byte)0x04;                               // SetModeKind.Composite
			d["AutoDownloadEnable"] = (byte)0x00;                            // OnOffSetting.Off
			d["UsbChargeEnable"] = (byte)0x01;                               // OnOffSetting.On
			d["IOLDMGeneralMenuInfo3.PowerSaveTimerSetting"] = (byte)0x02;   // PowerSaveTimer.Min10
			d["ExternalMic"] = (byte)0x02;                                   // ExternalMicrophone.Mono
			d["AuthorIDSize"] = (ushort)16;                                  // 著者 ID の最大バイト数（著者 ID 表も同じ）
			d["ActiveMediaSetting"] = (byte)0x00;                            // MediaSetting.Internal

			// アラーム再生（IOLDMAlarmPlaybackInfo2）：3 件、すべて無効
			d["NumOfMaxAlarmSetup"] = ClassicMaxAlarmSetup;
			for (ushort i = 0; i < ClassicMaxAlarmSetup; i++)
			{
				d["AlarmEnable[" + i + "]"] = (byte)0x00;                      // OnOffSetting.Off
				d["AlarmSchedule[" + i + "]"] = (byte)0x00;                    // Schedule.Evelyday
				d["AlarmSetupDate[" + i + "]"] = new DateTime(2026, 1, 1, 7, 0, 0);
				d["AlarmVolume[" + i + "]"] = (byte)15;
				d["AlarmKindOfSound[" + i + "]"] = (byte)0x00;                 // AlarmSoundKind.Sound1
				d["AlarmPlayFolderNo[" + i + "]"] = (ushort)0x0001;            // DeviceVoiceFolderNo.FolderA
				d["AlarmPlayFileName[" + i + "]"] = "";
				d["AlarmPlayFileExtension[" + i + "]"] = "";
			}

			// ガイダンス再生（IOLDMVoiceGuidanceInfo2）
			d["VoiceGuidanceEnable"] = (byte)0x01;                           // OnOffSetting.On
			d["VoiceGuidancePlayMode"] = (byte)0x00;                         // PlaySpeedMode.Nomal
			d["VoiceGuidSlowPlaySpeed"] = (byte)6;                           // PlaySpeed.Speed0750
			d["VoiceGuidFastPlaySpeed"] = (byte)12;                          // PlaySpeed.Speed1500
			d["VoiceGuidVolumeLevel"] = (byte)0x01;                          // VoiceGuidVolume.Middle

			// 音声再生（IOLDMVoicePlaybackInfo2）
			d["IOLDMVoicePlaybackInfo2.PlayMode"] = (ushort)0;               // PlayMode.File
			d["PlaySpeedMode"] = (byte)0x00;                                 // PlaySpeedMode.Nomal
			d["SlowPlayMode"] = (byte)6;                                     // PlaySpeed.Speed0750
			d["FastPlayMode"] = (byte)12;                                    // PlaySpeed.Speed1500
			d["BackSkipInterval"] = (ushort)3;                               // 秒
			d["RewMode"] = (byte)0x00;                                       // RewMode.Nomal
			d["ForwardSkipInterval"] = (ushort)10;                           // 秒
			d["MaxSkipInterval"] = (byte)10;                                 // 秒
			d["SkipIntervalMode"] = (byte)0x00;                              // SkipInterval.FileSkip
			d["NoiseCancelMode"] = (byte)0x00;                               // NoiseCancelMode.Off
			d["VoiceFilter"] = (byte)0x00;                                   // OnOffSetting.Off

			// 録音（IOLDMVoiceRecordInfo2）
			d["IOLDMVoiceRecordInfo2.RecMode"] = (byte)6;                    // RecMode.DssQP
			d["RecSensitivity"] = (byte)0x00;                                // RecSensitivity.Dictation
			d["VcvaMode"] = (byte)0x00;                                      // OnOffSetting.Off
			d["WindFilter"] = (byte)0x00;                                    // OnOffSetting.Off
			d["DvmSetting"] = (byte)0x00;                                    // DVMSetting.Off

			// 音声表示（IOLDMVoiceDispInfo2）
			d["IOLDMVoiceDispInfo2.DispModePlay"] = (byte)0x00;              // DispModePlay.PlaybackTime
			d["DispModeRec"] = (byte)0x00;                                   // DispModeRec.LevelMeter

			// タイマー録音（IOLDMTimerRecordingInfo2）：3 件、すべて無効
			d["NumOfMaxTimerRecSetup"] = ClassicMaxTimerRecSetup;
			for (ushort i = 0; i < ClassicMaxTimerRecSetup; i++)
			{
				d["TimerEnable[" + i + "]"] = (byte)0x00;                      // OnOffSetting.Off
				d["TimerSchedule[" + i + "]"] = (byte)0x08;                    // Schedule.MonToFri
				d["RecordStartTime[" + i + "]"] = new DateTime(2026, 1, 1, 9, 0, 0);
				d["RecordStopTime[" + i + "]"] = new DateTime(2026, 1, 1, 10, 0, 0);
				d["RecordMode[" + i + "]"] = (byte)6;                          // RecMode.DssQP
				d["RecordSensitivity[" + i + "]"] = (byte)0x01;                // RecSensitivity.Conference
				d["TimerRecFolderNo[" + i + "]"] = (ushort)0x0001;             // DeviceVoiceFolderNo.FolderA
			}

			// 音楽再生（IOLDMMusicPlaybackInfo2）：イコライザ 5 帯域、WOW 3 項目
			d["IOLDMMusicPlaybackInfo2.PlayMode"] = (ushort)4;               // PlayMode.All
			d["RandomMode"] = (byte)0x00;                                    // OnOffSetting.Off
			d["IOLDMMusicPlaybackInfo2.EqualizerMode"] = (byte)0x00;         // EqualizerMode.Flat
			for (uint i = 0; i < 5; i++)
			{
				d["EqualizerSetting[" + i + "]"] = (byte)6;                    // 0～12 の中央（平坦）
			}
			for (uint i = 0; i < 3; i++)
			{
				d["WowParameter[" + i + "]"] = (byte)0;                        // SRS 3D / TruBass / Focus
			}
			d["EuphonySetting"] = (byte)0x00;                                // EuphonySetting.Off

			// 音楽表示（IOLDMMusicDispPlayInfo2）
			d["IOLDMMusicDispPlayInfo2.DispModePlay"] = (byte)0x00;          // DispModePlay.PlaybackTime

			// コメント表（IOLDMCommentTableInfo2）
			AddClassicTable(d, "NumOfMaxCommentList", "CommentSize", 20, "NumOfCommentEntry", "CommentList",
				new string[] { "Urgent", "Confidential", "Call back" });

			// フォルダテンプレート表（IOLDMFolderTableInfo2）
			AddClassicTable(d, "NumOfMaxFolderNameTemplate", "FolderNameSize", 12, "NumOfFolderTemplateEntry", "FolderTemplate",
				new string[] { "Meeting", "Memo", "Letter", "Interview" });

			// ジョブデータベース（IOLDMJobDatabaseInfo2）：今のジョブは著者表 0 番・ワークタイプ表 0 番
			d["IOLDMJobDatabaseInfo2.PriorityLevel"] = (byte)0;
			d["AuthorIDNumber"] = (byte)0;
			d["WorkTypeIDNumber"] = (byte)0;
			d["WorkTypeIDSize"] = (ushort)16;                                // ワークタイプ ID の最大バイト数（ワークタイプ表も同じ）
			d["IOLDMJobDatabaseInfo2.WorkTypeID"] = "Letter";

			// 著者 ID 表（IOLDMAuthorIDTable2）：先頭は機器の著者 ID
			AddClassicTable(d, "NumOfMaxAuthorID", null, 0, "NumOfAuthorEntry", "AuthorEntry",
				new string[] { "OLYMPUS", "DR SMITH" });

			// ワークタイプ ID 表（IOLDMWorktypeIDTable2）
			AddClassicTable(d, "NumOfMaxWorktypeID", null, 0, "NumOfWorktypeIDEntry", "IOLDMWorktypeIDTable2.WorkTypeID",
				new string[] { "Letter", "Memo", "Report" });

			// オプションアイテム ID 表（IOLDMOptionItemIDTable2）
			AddClassicTable(d, "NumOfMaxOptionItemID", "OptionItemIDSize", 16, "NumOfOptionItemEntry", "OptionItemID",
				new string[] { "Patient ID", "Case No" });
		}

		/// <summary>
		/// 文字列の表（最大数 ClassicMaxTableEntry 件、登録数、サイズ、全枠の要素）を加える
		/// </summary>
		private static void AddClassicTable(Dictionary<string, object> d, string maxName, string sizeName, ushort size,
			string countName, string entryName, string[] entries)
		{
			d[maxName] = ClassicMaxTableEntry;
			if (sizeName != null)
			{
				d[sizeName] = size;
			}
			d[countName] = (ushort)entries.Length;
			for (int i = 0; i < ClassicMaxTableEntry; i++)
			{
				d[entryName + "[" + i + "]"] = i < entries.Length ? entries[i] : "";
			}
		}
	}
}
