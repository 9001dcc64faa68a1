//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）：HID 操作・ダイレクトレック設定・
// オーディオ制御の工場出荷値
//
// ダイレクトレックのユーザ ID（UserID）は共通の "AuthorID" を指す（SimulatedDevice の別名）。
// ボタンカスタマイズ表は "IOLDMDirectrecConfiguration3.CustomButtonID[ボタンID]" = ファンクションID、
// カスタマイズ可能ボタン一覧・対応ファンクション一覧は byte[]（GetCustomizableButtons /
// GetSupportFunctions が返す）。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;

namespace weltaro
{
	internal static partial class SimulatedDeviceDefaults
	{
		// ダイレクトレックのカスタマイズ可能ボタン（ButtonID）と工場出荷時のファンクション（DirectrecFunctionID）
		private static readonly byte[,] directrecButtons =
		{
			{ 1, 0x0D },	// Stop → Stop
			{ 2, 0x0A },	// Play → Play
			{ 3, 0x0F },	// Rew → Rew
			{ 4, 0x0B },	// FF → FF
			{ 5, 0x0C },	// Rec → Rec
			{ 11, 0x0E },	// New → New
			{ 12, 0x09 },	// Rev → Rev
			{ 13, 0x10 },	// VolumeDown → VolumeDown
			{ 14, 0x11 },	// VolumeUp → VolumeUp
			{ 15, 0x33 },	// CustomA → Func_A
			{ 16, 0x34 },	// CustomB → Func_B
			{ 20, 0x35 },	// CustomC → Func_C
			{ 21, 0x28 },	// MouseL → MouseL
			{ 22, 0x29 },	// MouseR → MouseR
			{ 23, 0x36 },	// CustomD → Func_D
			{ 24, 0x37 },	// CustomE → Func_E
			{ 25, 0x08 },	// Insert → InsertRec
		};

		// ダイレクトレックが対応するファンクション（DirectrecFunctionID）
		private static readonly byte[] directrecFunctions =
		{
			0x00, 0x02, 0x04, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x11, 0x12,
			0x28, 0x29, 0x2A, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37,
		};

		static partial void AddHidAudioDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind)
		{
			// HID 操作：0 ボタン式
			d["IOLDMHIDOperation.ButtonType"] = 0u;

			// オーディオ制御：マイク感度 ディクテーション、LED 機器制御・消灯、ダイレクトレックⅡの LED 赤・消灯
			d["IOLDMAudioControl2.MicSense"] = 0u;
			d["IOLDMAudioControl2.LEDCtrlMode"] = 0u;
			d["IOLDMAudioControl2.LEDSwitch"] = 0u;
			d["IOLDMAudioControl2.DrRecLEDColor"] = 0u;
			d["IOLDMAudioControl2.DrRecLED"] = 0u;
			d["IOLDMAudioControl2.DrInsertLED"] = 0u;

			if (kind != SimulatedDeviceKind.Directrec)
			{
				return;
			}

			// ダイレクトレック設定：ビープ音量2、誤読取抑制あり、トラックボール有効・感度3、
			// クリックロック感度2、ボリュームコントロール有効
			d["IOLDMDirectrecConfiguration3.BeepSound"] = 2u;
			d["IOLDMDirectrecConfiguration3.ButtonClickSuppression"] = 1u;
			d["IOLDMDirectrecConfiguration3.TrackBall"] = 1u;
			d["IOLDMDirectrecConfiguration3.TrackBallSensitivity"] = 3u;
			d["IOLDMDirectrecConfiguration3.ClickLock"] = 2u;
			d["IOLDMDirectrecConfiguration3.VolumeControl"] = 1u;

			byte[] buttons = new byte[directrecButtons.GetLength(0)];
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i] = directrecButtons[i, 0];
				d["IOLDMDirectrecConfiguration3.CustomButtonID[" + buttons[i] + "]"] = directrecButtons[i, 1];
			}
			d["IOLDMDirectrecConfiguration3.CustomizableButtons"] = buttons;
			d["IOLDMDirectrecConfiguration3.SupportFunctions"] = (byte[])directrecFunctions.Clone();
		}
	}
}
