//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）：シミュレートされた機器の工場出荷値
// （ディーラーオプション：IOLDMFunctionCustomizeInfo, IOLDMCustomizeButtonInfo,
//   IOLDMFootPedalOperation, IOLDMOptionItemNameTable, IOLDMGreetingMessageTable）
//
// 他のインターフェイスにも同じ名前がある項目は "インターフェイス名.名前" で持つ。
// RecorderCoreInfo の DealerOptionInf が 0xFA の機器はこれらのインターフェイスを持たない。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;

namespace weltaro
{
	internal static partial class SimulatedDeviceDefaults
	{
		// ディーラー表の版数（4.60.0.0）
		private const uint DEALER_TABLE_VERSION = 0x04600000u;

		static partial void AddDealerDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind)
		{
			if (kind != SimulatedDeviceKind.OdiRecorder)
			{
				return;
			}

			// 機能カスタマイズ情報
			d["IOLDMFunctionCustomizeInfo.Version"] = DEALER_TABLE_VERSION;
			d["MaxVoiceFolders"] = (byte)7;
			d["Greeting_message"] = (byte)0x01;				// User
			d["PowerOnAuthorID"] = (byte)0x01;
			d["PowerSaveTime"] = (byte)10;
			d["PowerSave_LCD"] = (byte)0x00;
			d["AlarmSpec"] = (byte)0xFA;
			d["LCD_Language"] = (byte)0x01;					// English
			d["LCD_DisplayItem"] = (byte)0x01;				// FileName
			d["PriorityDisp"] = (byte)0x01;
			d["CueRevSpeedUpTime"] = (byte)3;
			d["CreateFileLock"] = (byte)0x00;				// Unlock
			d["CreateFilePlayLock"] = (byte)0x01;			// Lock
			d["REC_Button_Func"] = (byte)0x01;				// Append
			d["NEW_Button_Func"] = (byte)0x02;				// WorkTypeID

			// カスタマイズボタン情報（ボタン ID と、短押し・長押し・USB モード 1/2 の機能 ID）
			ushort[] buttons = { 15, 16, 20, 11 };			// CustomA, CustomB, CustomC, New
			byte[] shortPush = { 0x02, 0x04, 0x0A, 0x0E };
			byte[] continuousPush = { 0x09, 0x00, 0x0B, 0x0E };
			byte[] usbMode1 = { 0x18, 0x15, 0x00, 0x0E };
			byte[] usbMode2 = { 0x0D, 0x0E, 0x00, 0x00 };
			d["IOLDMCustomizeButtonInfo.Version"] = DEALER_TABLE_VERSION;
			d["NumOfCustomizeEnableButton"] = (byte)buttons.Length;
			for (int i = 0; i < buttons.Length; i++)
			{
				d["IOLDMCustomizeButtonInfo.ButtonID[" + i + "]"] = buttons[i];
				d["ShortPush[" + i + "]"] = shortPush[i];
				d["ContinuousPush[" + i + "]"] = continuousPush[i];
				d["UsbMode1[" + i + "]"] = usbMode1[i];
				d["UsbMode2[" + i + "]"] = usbMode2[i];
			}

			// フットペダル操作
			d["IOLDMFootPedalOperation.Version"] = DEALER_TABLE_VERSION;
			d["FootPedalMode"] = (byte)0x1E;				// FootSWShortPush
			d["FootPedalFF"] = (byte)0x22;					// FootSWFfButton
			d["FootPedalLISTEN"] = (byte)0x21;				// FootSWPlayButton
			d["FootPedalREW"] = (byte)0x20;					// FootSWRevButton

			// オプション項目名テーブル
			string[] optionItems = { "Patient Name", "Patient ID", "Department" };
			d["IOLDMOptionItemNameTable.Version"] = DEALER_TABLE_VERSION;
			d["IOLDMOptionItemNameTable.MaxCount"] = (ushort)10;
			d["OptionItemNameSize"] = (ushort)20;
			d["IOLDMOptionItemNameTable.RegisteredCount"] = (ushort)optionItems.Length;
			d["OptionID_Input"] = (byte)0x01;
			d["OptionItemID_Registration"] = 0x00000007u;
			for (int i = 0; i < optionItems.Length; i++)
			{
				d["OptionItemName[" + i + "]"] = optionItems[i];
			}

			// 挨拶メッセージテーブル
			string[] greetings = { "Welcome", "Good morning" };
			d["IOLDMGreetingMessageTable.Version"] = DEALER_TABLE_VERSION;
			d["IOLDMGreetingMessageTable.MaxCount"] = (ushort)4;
			d["GreetingMessageSize"] = (ushort)16;
			d["IOLDMGreetingMessageTable.RegisteredCount"] = (ushort)greetings.Length;
			for (int i = 0; i < greetings.Length; i++)
			{
				d["GreetingMessage[" + i + "]"] = greetings[i];
			}
		}
	}
}
