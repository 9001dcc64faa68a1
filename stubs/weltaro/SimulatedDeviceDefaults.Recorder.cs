//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）：シミュレートされた機器の工場出荷値
// （レコーダー情報：IOLDMRecorderCoreInfo2, IOLDMDisplaySupportInfo,
//   IOLDMPlaybackSupportInfo, IOLDMRecordSupportInfo, IOLDMRecordVoiceGuidance,
//   IOLDMRecordIconData, IOLDMRecorderFolderStructure）
//
// 他のインターフェイスにも同じ名前がある項目は "インターフェイス名.名前" で持つ。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace weltaro
{
	internal static partial class SimulatedDeviceDefaults
	{
		// 録音歌詞アイコン：一辺の画素数と色（ARGB）
		private static readonly int[] iconSizes = { 16, 24, 32 };
		private static readonly uint[] iconColors = { 0xFFC08020u, 0xFF20A040u, 0xFF2040C0u };

		// アイコンデータ（ICO 形式）と、それから作ったアイコン（ハンドルが生きているよう保持する）
		private static byte[] iconData;
		private static Icon[] icons;

		static partial void AddRecorderDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind)
		{
			if (kind != SimulatedDeviceKind.OdiRecorder)
			{
				return;
			}

			// レコーダー機能情報（ModelName, ProductIDSub は共通の値）
			d["Country"] = (ushort)0x01;						// UsEu
			d["NumOfMaxFile"] = (ushort)200;
			d["NumOfMaxVoiceFolder"] = (ushort)5;
			d["NumOfMaxMusicFolder"] = (ushort)0;
			d["MusicFuncInf"] = (byte)0;
			d["NumOfSupportMusicFolderTree"] = (byte)0;
			d["SerialNumber"] = d["SerialID"];
			d["VenderID"] = (ushort)SimulatedDevice.VENDER_ID;
			d["ProductIDMain"] = Convert.ToUInt16(d["ProductID"]);
			d["USBClassInf"] = (ushort)0x0001;
			d["EncoderFormat"] = (ushort)0x0003;				// DSS / DSS Pro
			d["EncoderFormatEx"] = 0x00000013u;
			d["VoiceFolderForamt"] = (ushort)0x0001;
			d["VoiceFolderFormatEx"] = 0x00000001u;
			d["MusicFolderFormat"] = (ushort)0x00FA;
			d["MusicFolderFormatEx"] = 0x000000FAu;
			d["ImageFormat"] = (ushort)0x00FA;
			d["OptionInf"] = (ushort)0x0003;
			d["EndianInf"] = (byte)0x00;						// LittleEndian
			d["MaxLCDContrast"] = (byte)12;
			d["MaxVolume"] = (byte)30;
			d["ExternalMicInf"] = (byte)1;
			d["IOLDMRecorderCoreInfo2.PowerSaveTimerSetting"] = (ushort)0x000F;
			d["LanguageInf"] = (ushort)0x3FFE;
			d["PodCastInf"] = (ushort)0x00FA;
			d["IOLDMRecorderCoreInfo2.ButtonType"] = (ushort)1;
			d["DealerOptionInf"] = (byte)0x01;					// 0xFA ならディーラーオプション無し
			d["SaveButton"] = (byte)0x0B;						// New
			d["SupportSliderType"] = (ushort)0x0001;
			d["SupportDSSMode"] = (ushort)0x0001;
			d["SupportUSBMode"] = (ushort)0x0009;				// ストレージ + コンポジット
			d["SupportMediaChange"] = (ushort)0x0001;
			d["SupportBeepEvent"] = (ushort)0x0003;
			d["SupportDownloadFileType"] = (byte)0x03;
			d["SupportPINPermissionTiming"] = (byte)0x01;
			d["NumOfMaxPINPermission"] = (byte)5;
			d["SupportBeepMode"] = (byte)0x01;

			// 表示サポート情報（RecorderOption のビット）
			d["VoiceModePlay"] = (ushort)0x846F;
			d["VoiceModeRec"] = (ushort)0x000F;
			d["MusicModePlay"] = (ushort)0x0013;

			// 再生サポート情報（戻りスキップは間隔、送りスキップは時間設定 0xFAFA）
			d["VoicePlayMode"] = (ushort)0x0007;
			d["MusicPlayMode"] = (ushort)0x0000;
			d["PlaySpeed"] = (byte)8;							// Speed1000
			d["MinPlaySpeed"] = (byte)4;						// Speed0500
			d["MaxPlaySpeed"] = (byte)16;						// Speed2000
			d["IOLDMPlaybackSupportInfo.BackSkipSetting"] = (ushort)0x0007;
			d["IOLDMPlaybackSupportInfo.ForwardSkipSetting"] = (ushort)0xFAFA;
			d["IOLDMPlaybackSupportInfo.EqualizerMode"] = (ushort)0x0000;
			d["MaxEqualizer"] = (byte)5;
			d["WowTechnology"] = (byte)0xFA;
			d["AlaramScheduleSetting"] = (ushort)0x00FA;
			d["AlarmPattern"] = (byte)0xFA;
			d["AlarmSound"] = (byte)0xFA;
			// 再生オプション調停値テーブル：各オプションと同時に使えるオプション
			byte[] arbiter = { 0x06, 0x05, 0x03, 0x00, 0x00, 0x00, 0x00, 0x00 };
			for (int i = 0; i < arbiter.Length; i++)
			{
				d["PlayOptionArbiterInfo[" + i + "]"] = arbiter[i];
			}
			d["SupportEuphonyMode"] = (byte)0x01;

			// 録音サポート情報
			d["IOLDMRecordSupportInfo.RecMode"] = 0x00000002u;
			d["RecSensitivityMode"] = (byte)0x01;
			d["SupportRecMode"] = (byte)0x07;
			d["RecTimerSetting"] = (ushort)0x00FA;

			// 音声ガイドファイル（get_EnumVoiceGuidanceFile が順に返す）
			string[] guidance = { "VGUIDE_EN_001.WAV", "VGUIDE_EN_002.WAV", "VGUIDE_EN_003.WAV" };
			d["VoiceGuidLanguage"] = (ushort)0x01;				// English
			d["NumOfVoiceGuidanceFile"] = (ushort)guidance.Length;
			for (int i = 0; i < guidance.Length; i++)
			{
				d["EnumVoiceGuidanceFile[" + i + "]"] = guidance[i];
			}

			// 録音歌詞アイコン：アイコンデータはアイコン数ぶんの画像を持つ ICO、ハンドルはそれから作ったアイコン
			CreateIcons();
			d["IconDataSize"] = (ushort)iconData.Length;
			d["IconData"] = iconData;
			d["NumOfIconEntry"] = (ushort)icons.Length;
			for (int i = 0; i < icons.Length; i++)
			{
				d["IconHandle[" + i + "]"] = icons[i].Handle;
			}

			// DSS プレーヤーフォルダ構成
			d["RecorderFolderStructure"] = true;				// false なら IOLDMRecorderFolderStructure を持たない旧い機器
			d["SystemFolderPath"] = "\\SYSTEM";
			d["OLGuideFolderPath"] = "\\SYSTEM\\OLGUIDE";
			d["RecorderFolderPath"] = "\\RECORDER";
			d["VoiceFolderPath"] = "\\RECORDER";
			d["MusicFolderPath"] = "\\MUSIC";
			d["PodcastFolderPath"] = "\\PODCAST";
			d["VoiceFolderLabelFilePath"] = "\\SYSTEM\\FOLDER.LBL";
			d["VoiceFolderNumberingFormat"] = (byte)0x00;		// A, B, C ...
			d["VoiceFolderNameFormat"] = "DSS_FLD%c";
		}

		/// <summary>
		/// アイコンデータ（ICO）を組み立て、その各画像からアイコンを作る（一度だけ）
		/// </summary>
		private static void CreateIcons()
		{
			lock (iconSizes)
			{
				if (icons != null)
				{
					return;
				}
				MemoryStream stream = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(stream);
				writer.Write((ushort)0);						// 予約
				writer.Write((ushort)1);						// アイコン
				writer.Write((ushort)iconSizes.Length);
				int offset = 6 + 16 * iconSizes.Length;
				foreach (int size in iconSizes)
				{
					int imageSize = 40 + size * size * 4 + ((size + 31) / 32) * 4 * size;
					writer.Write((byte)size);
					writer.Write((byte)size);
					writer.Write((byte)0);						// パレット無し
					writer.Write((byte)0);
					writer.Write((ushort)1);					// プレーン数
					writer.Write((ushort)32);					// 32 ビット
					writer.Write(imageSize);
					writer.Write(offset);
					offset += imageSize;
				}
				for (int n = 0; n < iconSizes.Length; n++)
				{
					int size = iconSizes[n];
					writer.Write(40);							// BITMAPINFOHEADER
					writer.Write(size);
					writer.Write(size * 2);						// XOR + AND
					writer.Write((ushort)1);
					writer.Write((ushort)32);
					writer.Write(0);
					writer.Write(size * size * 4);
					writer.Write(0);
					writer.Write(0);
					writer.Write(0);
					writer.Write(0);
					for (int p = 0; p < size * size; p++)
					{
						writer.Write(iconColors[n]);			// BGRA
					}
					writer.Write(new byte[((size + 31) / 32) * 4 * size]);	// AND マスク（すべて不透明）
				}
				writer.Flush();
				iconData = stream.ToArray();

				Icon[] made = new Icon[iconSizes.Length];
				for (int n = 0; n < iconSizes.Length; n++)
				{
					made[n] = new Icon(new MemoryStream(iconData), iconSizes[n], iconSizes[n]);
				}
				icons = made;
			}
		}
	}
}
