/*
 * Reads the record voice guidance interface into a new RecordVoiceGuidance: version, language,
 * file count, and then one enumeration call per file to collect the names. A missing interface, or
 * a throw during enumeration, returns IllegalParam.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using weltaro;
using System.Drawing;

namespace DSS.DeviceOperation
{
	// ■レコーダーの情報を保持するクラスです
	public partial class RecorderInformation
	{
		// 録音ガイドファイルを取得する
		private ResultCode GetKeepRecordVoiceGuidance(out RecordVoiceGuidance voiceGuid)
		{
			voiceGuid = null;
			if (recordVoiceGuidanceInterface == null) return ResultCode.IllegalParam;

			bool error = false;
			voiceGuid = new RecordVoiceGuidance();
			voiceGuid.version = recordVoiceGuidanceInterface.Version;												// バージョン
			voiceGuid.language = recordVoiceGuidanceInterface.VoiceGuidLanguage;									// 言語情報
			voiceGuid.numOfVoiceGuidanceFile = recordVoiceGuidanceInterface.NumOfVoiceGuidanceFile;					// 音声ガイドファイル数
			List<string> files = new List<string>();
			try
			{
				for (int i = 0; i < voiceGuid.numOfVoiceGuidanceFile; i++)
				{
					string fileName;
					recordVoiceGuidanceInterface.get_EnumVoiceGuidanceFile(out fileName);						// 音声ガイドファイル(列挙)
					if (fileName != null)
					{
						// TrimEnd(null) strips trailing white space; a null name is stored as an
						// empty string.
						fileName = fileName.TrimEnd(null);
					}
					else
					{
						fileName = "";
					}
					files.Add(fileName);
				}
			}
			catch (Exception)
			{
				error = true;
			}
			// Names read before a throw are still stored. On IllegalParam, voiceGuid is therefore
			// non-null and may hold fewer names than numOfVoiceGuidanceFile.
			voiceGuid.voiceGuanceFile = files.ToArray();

			if (error == true)
			{
				return ResultCode.IllegalParam;
			}

			return ResultCode.Success;
		}
	}
}
