//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）：シミュレートされた機器の工場出荷値
//
// キーは "名前"（全インターフェイス共通）、"インターフェイス名.名前"（そのインターフェイス
// だけの値）、表の要素は "名前[i]"。無いキーは 0 / "" を返す。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;

namespace weltaro
{
	internal static partial class SimulatedDeviceDefaults
	{
		internal static Dictionary<string, object> Create(SimulatedDeviceKind kind, string modelName, string serialNumber)
		{
			Dictionary<string, object> d = new Dictionary<string, object>();

			// 各インターフェイスの版数（版数で書く項目を選ぶ処理がすべて通る値）
			d["Version"] = 310u;

			// 機器の素性
			d["ModelName"] = modelName;
			d["SerialID"] = serialNumber;
			d["AuthorID"] = "OLYMPUS";
			d["ProductID"] = kind == SimulatedDeviceKind.OdiRecorder ? 0x0218u : 0x0230u;
			d["ProductIDSub"] = kind == SimulatedDeviceKind.OdiRecorder ? 0x0219u : 0x0230u;
			d["FirmwareVersion"] = 0x00010002u;					// 1.02
			d["FirmwareVersionSub"] = 0x00000003u;				// 0.03
			d["Status"] = 0u;									// 通信可能

			AddStorageDefaults(d, kind);
			AddRecorderDefaults(d, kind);
			AddClassicDefaults(d, kind);
			AddSinceVer3Defaults(d, kind);
			AddDealerDefaults(d, kind);
			AddHidAudioDefaults(d, kind);
			return d;
		}

		static partial void AddStorageDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind);
		static partial void AddRecorderDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind);
		static partial void AddClassicDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind);
		static partial void AddSinceVer3Defaults(Dictionary<string, object> d, SimulatedDeviceKind kind);
		static partial void AddDealerDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind);
		static partial void AddHidAudioDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind);
	}
}
