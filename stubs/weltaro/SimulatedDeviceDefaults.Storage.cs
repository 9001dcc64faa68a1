//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）：ストレージ・DVR 構成の工場出荷値
//
// ODI 録音機のストレージ（IOLDMStorageOperation）、DVR 構成（IOLDMDVRConfiguration3）と、
// アクティブメディア・フォルダ名の処理が読む値。内蔵メモリと SD カードの 2 ボリューム、
// 各ボリュームにフォルダ A〜G。
// 同じキーを後の AddXDefaults（Ver3 以降・ディーラー）が書けばそちらが使われる。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;

namespace weltaro
{
	internal static partial class SimulatedDeviceDefaults
	{
		// 工場出荷時のフォルダ名（ボリュームごと、フォルダ 1〜7）
		private static readonly string[] factoryFolderNames = { "Folder A", "Folder B", "Folder C", "Folder D", "Folder E", "Folder F", "Folder G" };
		private static readonly string[] factoryVolumeNames = { "INTERNAL", "SD CARD" };

		static partial void AddStorageDefaults(Dictionary<string, object> d, SimulatedDeviceKind kind)
		{
			if (kind != SimulatedDeviceKind.OdiRecorder)
			{
				return;
			}

			// IOLDMStorageOperation：内蔵メモリと SD カード、MP3/WMA 対応、カードあり（書き込み禁止なし）
			d["NumOfMaxVolume"] = (uint)factoryVolumeNames.Length;
			for (int volume = 0; volume < factoryVolumeNames.Length; volume++)
			{
				d["LogicalVolume[" + volume + "]"] = factoryVolumeNames[volume];
			}
			d["SupportFormat"] = 0x0003u;
			d["CardStatus"] = 0x0001u;

			// IOLDMDVRConfiguration3：フォルダ名 FolderNameEx[ボリューム, フォルダ番号（1 始まり）]、ジョブ番号
			for (int volume = 0; volume < factoryVolumeNames.Length; volume++)
			{
				for (int folder = 1; folder <= factoryFolderNames.Length; folder++)
				{
					d["FolderNameEx[" + volume + "," + folder + "]"] = (volume == 0 ? "" : "SD ") + factoryFolderNames[folder - 1];
				}
			}
			d["JobNumber"] = 1u;

			// アクティブメディア（IOLDMBasicGeneralSetting2 / IOLDMGeneralMenuInfo3）：内蔵メモリ、ロックなし
			d["ActiveMediaSetting"] = (byte)0;
			d["ActiveMediaLockSetting"] = (byte)0;

			// フォルダ名の処理が見る上限（フォルダプロパティ数、ディーラーの最大フォルダ数）
			d["NumOfEntry"] = (ushort)factoryFolderNames.Length;
			d["MaxVoiceFolders"] = (byte)factoryFolderNames.Length;
		}
	}
}
