//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）：Ver3 以降の設定の工場出荷値
//
// ODI 録音機の IOLDMBasicGeneralSetting2 〜 IOLDMFootPedalSetting3 の 13 インターフェイス。
// 最大数・件数と表の要素は互いに合い、値は DTO の列挙の範囲にある。
// 他のインターフェイスと同じ名前で意味の違う項目（PriorityLevel, Volume, BacklightSetting,
// BackSkipSetting, ForwardSkipSetting, ButtonID, 著者プロファイルの AuthorID）は
// "インターフェイス名.名前" のキーに置く。著者 ID（"AuthorID"）は SimulatedDeviceDefaults.cs、
// アクティブメディアとフォルダプロパティ数はストレージと同じ値。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;

namespace weltaro
{
	internal static partial class SimulatedDeviceDefaults
	{
		static partial void AddSinceVer3Defaults(Dictionary<string, object> d, SimulatedDeviceKind kind)
		{
			if (kind != SimulatedDeviceKind.OdiRecorder)
			{
				return;
			}

			// false なら 13 インターフェイスを持たないクラシック（一般 DVR）の機器
			d["SinceVer3Settings"] = true;

			// IOLDMBasicGeneralSetting2：時計、優先度、USB モード（コンポジット = 3、読むとき +1）、
			// アクティブメディア（内蔵メモリ、ロックなし）、ビープ入、スリープ 10 分
			d["Clock"] = new DateTime(2026, 1, 1, 0, 0, 0);
			d["IOLDMBasicGeneralSetting2.PriorityLevel"] = (byte)0;
			d["USBModeSetting"] = (byte)3;
			d["USBModeLockSetting"] = (byte)0;
			d["ActiveMediaSetting"] = (byte)0;
			d["ActiveMediaLockSetting"] = (byte)0;
			d["BeepEnableSetting"] = (byte)1;
			d["BeepLockSetting"] = (byte)0;
			d["SleepModeSetting"] = (byte)2;
			d["SleepModeLockSetting"] = (byte)0;

			// IOLDMBasicPlaybackSetting4：音量 15、ファイル再生、通常速度（遅 0.75 倍・速 1.5 倍）、
			// 巻き戻し 3 秒・早送り 10 秒、キューレビュー音入
			d["IOLDMBasicPlaybackSetting4.Volume"] = (byte)15;
			d["PlaybackModeSetting"] = (byte)0;
			d["PlaybackModeLockSetting"] = (byte)0;
			d["SpeedModeSetting"] = (byte)0;
			d["SpeedModeLockSetting"] = (byte)0;
			d["SlowPlaybackSpeedSetting"] = (byte)6;
			d["FastPlaybackSpeedSetting"] = (byte)12;
			d["FastPlaybackSpeedLockSetting"] = (byte)0;
			d["IOLDMBasicPlaybackSetting4.BackSkipSetting"] = (ushort)3;
			d["BackSkipIndexSetting"] = (byte)0;
			d["BackSkipLockSetting"] = (byte)0;
			d["IOLDMBasicPlaybackSetting4.ForwardSkipSetting"] = (ushort)10;
			d["ForwardSkipIndexSetting"] = (byte)0;
			d["ForwardSkipLockSetting"] = (byte)0;
			d["CueReviewSoundSetting"] = (byte)1;
			d["CueReviewSoundLockSetting"] = (byte)0;
			d["CueReviewSpeedSetting"] = (byte)5;

			// IOLDMBasicRecordingSetting2：DSS Pro QP、ディクテーション感度、VCVA 切
			d["RecordingFormatSetting"] = (byte)6;
			d["RecordingFormatLockSetting"] = (byte)0;
			d["MicrophoneSensitivitySetting"] = (byte)0;
			d["MicrophoneSensitivityLockSetting"] = (byte)0;
			d["VCVAModeSetting"] = (byte)0;
			d["VCVAModeLockSetting"] = (byte)0;

			// IOLDMBasicDisplaySetting3：バックライト・LED 入、コントラスト 6、月日年・12 時間、英語、
			// 点灯 10 秒、減光 1 分、輝度 3
			d["IOLDMBasicDisplaySetting3.BacklightSetting"] = (byte)1;
			d["BacklightLockSetting"] = (byte)0;
			d["LEDModeSetting"] = (byte)1;
			d["LEDModeLockSetting"] = (byte)0;
			d["ContrastSetting"] = (byte)6;
			d["ContrastLockSetting"] = (byte)0;
			d["DateFormatSetting"] = (byte)1;
			d["DateFormatLockSetting"] = (byte)0;
			d["TimeFormatSetting"] = (byte)0;
			d["TimeFormatLockSetting"] = (byte)0;
			d["LanguageSetting"] = (byte)1;
			d["LanguageLockSetting"] = (byte)0;
			d["LightingTimeSetting"] = (byte)1;
			d["LightingTimeLockSetting"] = (byte)0;
			d["DimLightTimeSetting"] = (byte)1;
			d["DimLightTimeLockSetting"] = (byte)0;
			d["BrightnessSetting"] = (byte)3;
			d["BrightnessLockSetting"] = (byte)0;

			// IOLDMAdvancedGeneralSetting3：ビープの種類（ビット）、スライドスイッチガイド入、
			// 外部メディア有効、操作はすべて許可、起動メッセージ（時刻の挨拶、32 バイトまで）
			d["BeepEventTypeSetting"] = (ushort)0x000F;
			d["BeepEventTypeLockSetting"] = (byte)0;
			d["SlideSwitchGuideSetting"] = (byte)1;
			d["SlideSwitchGuideLockSetting"] = (byte)0;
			d["EnableRemovableMediaSetting"] = (byte)0;
			d["EnableRemovableMediaLockSetting"] = (byte)0;
			d["PermissionLockSetting"] = (byte)0;
			d["FileDeletePermissionSetting"] = (byte)0;
			d["MenuSetPermissionSetting"] = (byte)0;
			d["RewButtonPermissionSetting"] = (byte)0;
			d["SplashMessageSetting"] = (byte)0;
			d["SplashMessageLockSetting"] = (byte)0;
			d["SplashMessageSize"] = (ushort)32;
			d["SplashMessage"] = "Welcome";

			// IOLDMAdvancedDisplaySetting4：上 ファイル名、中 著者 ID、下 録音時間（版数 310 は LED 色なし）
			d["UpperAreaSetting"] = (byte)0x00;
			d["UpperAreaLockSetting"] = (byte)0;
			d["MiddleAreaSetting"] = (byte)0x01;
			d["MiddleAreaLockSetting"] = (byte)0;
			d["LowerAreaSetting"] = (byte)0x04;
			d["LowerAreaLockSetting"] = (byte)0;
			d["LEDColorAtRec"] = (byte)250;
			d["LEDColorAtInsert"] = (byte)250;
			d["LEDColorAtPlay"] = (byte)250;
			d["LEDColorLockSetting"] = (byte)250;

			// IOLDMSecuritySetting3：PIN 認証なし（PIN "0000"、電源投入時、5 回まで）、UIN 解除なし、
			// データ消失防止切
			d["PINCode"] = "0000";
			d["PINCodeLockSetting"] = (byte)0;
			d["AuthenticationLockSetting"] = (byte)0;
			d["SupportPINAuthentication"] = (byte)0;
			d["PINAuthenticationTiming"] = (byte)0;
			d["PINAuthenticationPermissionCount"] = (byte)5;
			d["EnableUINUnlock"] = (byte)0;
			d["DataLossPreventionSetting"] = (byte)0;
			d["DataLossPreventionLockSetting"] = (byte)0;

			// IOLDMDictationSetting2：DSS Pro、上書き録音、全ファイルをダウンロード
			d["DSSModeSetting"] = (byte)1;
			d["DSSModeLockSetting"] = (byte)0;
			d["RecordingModeSetting"] = (byte)0;
			d["RecordingModeLockSetting"] = (byte)0;
			d["DownloadFileSetting"] = (byte)0;
			d["DownloadFileLockSetting"] = (byte)0;

			// IOLDMWorktypeList2：最大 20 件、2 件登録（選択なし）、各件に選択肢 10 項目
			string[] worktypes = { "Letter", "Memo" };
			d["NumOfMaxWorktypeList"] = (ushort)20;
			d["NumOfWorktypeListEntry"] = (ushort)worktypes.Length;
			d["ActiveWorktypeList"] = (ushort)0xFFFF;
			d["Prompt"] = (byte)0;
			d["PromptLock"] = (byte)0;
			d["WorktypeLockSetting"] = (byte)0;
			for (int i = 0; i < worktypes.Length; i++)
			{
				d["WorkTypeName[" + i + "]"] = worktypes[i];
				d["BarcodeOption[" + i + "]"] = (byte)0;
				for (int j = 0; j < 10; j++)
				{
					string index = "[" + i + "," + j + "]";
					d["OptionItemLabelName" + index] = j == 0 ? "Patient" : "";
					d["OptionItemInput" + index] = (byte)(j == 0 ? 1 : 0);
					d["OptionItemInputButtonDefault" + index] = (byte)0;
					d["OptionItemBarcordeStartDigits" + index] = (byte)1;
					d["OptionItemBarcordeStopDigits" + index] = (byte)2;
					d["OptionItemDefault" + index] = "";
				}
			}

			// IOLDMAuthorProfileList2：最大 10 件、1 件登録（選択中）
			d["PromptSetting"] = (byte)0;
			d["PromptLockSetting"] = (byte)0;
			d["NumOfMaxAuthorProfileList"] = (ushort)10;
			d["NumOfAuthorProfileListEntry"] = (ushort)1;
			d["ActiveAuthorProfileListEntry"] = (ushort)0;
			d["AuthorProfileLockSetting"] = (byte)0;
			d["IOLDMAuthorProfileList2.AuthorID"] = "";
			d["IOLDMAuthorProfileList2.AuthorID[0]"] = "AUTHOR1";
			d["IOLDMAuthorProfileList2.PriorityLevel"] = (byte)0;
			d["IOLDMAuthorProfileList2.PriorityLevel[0]"] = (byte)0;

			// IOLDMFolderPropertyList4：フォルダ A〜G（ストレージと同じ 7 件）、すべて有効・未割当・暗号化なし
			string[] folders = { "Folder A", "Folder B", "Folder C", "Folder D", "Folder E", "Folder F", "Folder G" };
			d["NumOfEntry"] = (ushort)folders.Length;
			for (int i = 0; i < folders.Length; i++)
			{
				d["FolderProperty[" + i + "]"] = (byte)0;
				d["FolderPropertyLockSetting[" + i + "]"] = (byte)0;
				d["FolderName[" + i + "]"] = folders[i];
				d["AssignedWorkType[" + i + "]"] = (byte)0;
				d["DeleteLockFlg[" + i + "]"] = (byte)0;
				d["EncryptionFlg[" + i + "]"] = (byte)0;
				d["EncryptionFormat[" + i + "]"] = (byte)0;
				d["AutoVoiceRecognition[" + i + "]"] = (byte)0;
			}

			// IOLDMFunctionButtonSetting2：F1〜F3（CustomA, CustomB, CustomC）。機能はどの版数でも
			// 使える ID だけ（302/303 で増える ID は使わない）
			ushort[] buttons = { 15, 16, 20 };
			byte[] atNew = { 0x01, 0x04, 0x10 };	// フォルダ、優先度、メニュー
			byte[] atStop = { 0x01, 0x09, 0x10 };	// フォルダ、ファイルロック、メニュー
			byte[] atRec = { 0x02, 0x0B, 0x03 };	// インデックス、バーバル、表示
			byte[] atPlay = { 0x0A, 0x02, 0x04 };	// 速度、インデックス、優先度
			d["SlideButtonTypeSetting"] = (byte)0;
			d["SlideButtonTypeLockSetting"] = (byte)0;
			d["NumOfFunctionButton"] = (byte)buttons.Length;
			d["FunctionButtonListLockSetting"] = (byte)0;
			d["RecButtonModeSetting"] = (byte)0;
			d["RecButtonModeLockSetting"] = (byte)0;
			d["IOLDMFunctionButtonSetting2.ButtonID"] = (ushort)0;
			for (int i = 0; i < buttons.Length; i++)
			{
				d["IOLDMFunctionButtonSetting2.ButtonID[" + i + "]"] = buttons[i];
				d["FunctionAtNewMode[" + i + "]"] = atNew[i];
				d["FunctionAtStopMode[" + i + "]"] = atStop[i];
				d["FunctionAtRecMode[" + i + "]"] = atRec[i];
				d["FunctionAtPlayMode[" + i + "]"] = atPlay[i];
			}

			// IOLDMFootPedalSetting3：連続押し、ディクテーション操作、
			// FF = 早送り、LISTEN = 再生、REW = 巻き戻し、TOP = インデックス
			d["FootPedalModeSetting"] = (byte)0x1F;
			d["FootPedalModeLockSetting"] = (byte)0;
			d["OperationTypeSetting"] = (byte)0;
			d["FunctionAtFF"] = (byte)0x22;
			d["FunctionAtLISTEN"] = (byte)0x21;
			d["FunctionAtREW"] = (byte)0x20;
			d["FunctionAtTOP"] = (byte)0x28;
		}
	}
}
