/*
 * Wraps a recorder's device-information COM object and turns what it reports into plain managed
 * snapshot objects. At construction the class asks the device object for seven sub-interfaces by
 * interface ID and keeps each one it gets. Each public Get method builds its snapshot from the
 * matching sub-interface on the first successful call, caches it in a keep field, and returns a
 * copy of that cache. Any sub-interface the device did not supply makes its getter return
 * IllegalParam. Dispose releases the sub-interfaces, while snapshots already cached stay
 * available.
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
		/// <summary>
		/// Each of these stays null when the device object is null, the query fails or it returns a
		/// zero pointer. Every getter checks its own field before use.
		/// </summary>
		private IOLDMMinozaDeviceInfo2 olympusInfoInterface;				// デバイスから取得したインターフェース
		private IOLDMRecorderCoreInfo2 recorderCoreInfoInterface;			// レコーダー機能情報
		private IOLDMDisplaySupportInfo displaySupportInfoInterface;		// 表示サポート情報
		private IOLDMPlaybackSupportInfo playbackSupportInfoInterface;		// 再生サポート
		private IOLDMRecordSupportInfo recordSupportInfoInterface;			// 録音サポート情報
		private IOLDMRecordVoiceGuidance recordVoiceGuidanceInterface;		// 録音ガイドファイル
		private IOLDMRecordIconData recordIconDataInterface;				// 録音歌詞アイコン
		private IOLDMRecorderFolderStructure recorderFolderStructureInterface;	// DSSプレーヤーフォルダ構成

		// 内部保持用
		private RecorderCoreInfo keepRecorderCoreInfo;
		/// <summary>
		/// The keep fields start null, like keepRecorderCoreInfo above. Each is set only after its
		/// builder returns Success and is never cleared, not even by Dispose. A failed fetch leaves
		/// the field null, so the next call tries again.
		/// </summary>
		private DisplaySupportInfo keepDisplaySupportInfo;
		private PlaybackSupportInfo keepPlaybackSupportInfo;
		private RecordSupportInfo keepRecordSupportInfo;
		private RecordVoiceGuidance keepRecordVoiceGuidance;
		private RecordIconData keepRecordIconData;
		private RecorderFolderStructure keepRecorderFolderStructure;

		// コンストラクタ
		public RecorderInformation(IOLDMMinozaDeviceInfo2 olympusInfo)
		{
			// A null device object is allowed: GetInterface then returns at once and leaves every
			// sub-interface null.
			olympusInfoInterface = olympusInfo;

			// Must run before any getter, because each getter reads only the sub-interface fields
			// filled here.
			this.GetInterface();
		}

		// インターフェース取得
		private void GetInterface()
		{
			// Every sub-interface below is queried the same way: ask by IID, wrap the raw pointer
			// in a runtime callable wrapper, then release the raw pointer.
			if (olympusInfoInterface == null) return;

			// One ptr and ret pair is reused for all seven queries. GetInterfaceFromSDK resets ptr
			// to zero before each query, so nothing carries over from the one before.
			IntPtr ptr = IntPtr.Zero;
			bool ret = false;

			ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMRecorderCoreInfo2, out ptr);
			// GetObjectForIUnknown gives a wrapper that holds its own reference. Marshal.Release
			// then drops the reference the query returned, so each interface is kept alive once,
			// by its wrapper.
			if (ret && (ptr != IntPtr.Zero)) { recorderCoreInfoInterface = (IOLDMRecorderCoreInfo2)Marshal.GetObjectForIUnknown(ptr); Marshal.Release(ptr); }

			ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMDisplaySupportInfo, out ptr);
			if (ret && (ptr != IntPtr.Zero)) { displaySupportInfoInterface = (IOLDMDisplaySupportInfo)Marshal.GetObjectForIUnknown(ptr); Marshal.Release(ptr); }

			ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMPlaybackSupportInfo, out ptr);
			if (ret && (ptr != IntPtr.Zero)) { playbackSupportInfoInterface = (IOLDMPlaybackSupportInfo)Marshal.GetObjectForIUnknown(ptr); Marshal.Release(ptr); }

			ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMRecordSupportInfo, out ptr);
			if (ret && (ptr != IntPtr.Zero)) { recordSupportInfoInterface = (IOLDMRecordSupportInfo)Marshal.GetObjectForIUnknown(ptr); Marshal.Release(ptr); }

			ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMRecordVoiceGuidance, out ptr);
			if (ret && (ptr != IntPtr.Zero)) { recordVoiceGuidanceInterface = (IOLDMRecordVoiceGuidance)Marshal.GetObjectForIUnknown(ptr); Marshal.Release(ptr); }

			ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMRecordIconData, out ptr);
			if (ret && (ptr != IntPtr.Zero)) { recordIconDataInterface = (IOLDMRecordIconData)Marshal.GetObjectForIUnknown(ptr); Marshal.Release(ptr); }

			ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMRecorderFolderStructure, out ptr);
			if (ret && (ptr != IntPtr.Zero)) { recorderFolderStructureInterface = (IOLDMRecorderFolderStructure)Marshal.GetObjectForIUnknown(ptr); Marshal.Release(ptr); }
		}

		// SDKからインタフェースを取得する
		private bool GetInterfaceFromSDK(Guid id, out System.IntPtr ptr)
		{
			// ptr is set before any early return because an out parameter must be assigned on
			// every path.
			ptr = IntPtr.Zero;
			if (olympusInfoInterface == null)
			{
				return false;
			}
			try
			{
				// id is passed by ref because the query signature takes the GUID by reference. Any
				// exception the call throws is caught below and turned into a false result.
				olympusInfoInterface.QueryODIInterface(ref id, out ptr);
				// A call that succeeds but returns a zero pointer also counts as failure. The
				// caller then never wraps a null pointer.
				if (ptr == IntPtr.Zero) return false;
				return true;
			}
			catch (Exception)
			{
				ptr = IntPtr.Zero;
				return false;
			}
		}

		// レコーダーのモデル名を取得する
		public ResultCode GetModelName(out string modelName)
		{
			// modelName is set to an empty string first, so callers get "" and not null on both
			// IllegalParam paths.
			modelName = "";
			if (recorderCoreInfoInterface == null) return ResultCode.IllegalParam;

			if (recorderCoreInfoInterface.ModelName == null) return ResultCode.IllegalParam;
			modelName = recorderCoreInfoInterface.ModelName;
			if (modelName != null)
			{
				// TrimEnd(null) strips trailing white-space characters. A reported "DS-9000   "
				// comes back as "DS-9000".
				modelName = modelName.TrimEnd(null);
			}
			else
			{
				modelName = "";
			}

            return ResultCode.Success;
		}

		// 製品GUIDを取得する
		public ulong GetProductID()
		{
			// Returns 0 when the core-info interface is missing. The value is read live from the
			// device each time, not from the cached snapshot.
			if (recorderCoreInfoInterface != null)
			{
				return recorderCoreInfoInterface.ProductIDMain;
			}
			else
			{
				return 0;
			}
		}

		// レコーダー機能情報を取得する
		public ResultCode GetRecorderCoreInfo(out RecorderCoreInfo coreInfo)
		{
			// coreInfo is null on return whenever nothing has been cached yet and the build fails.
			coreInfo = null;

			ResultCode ret = ResultCode.Success;
			// The device is read only while the cache is empty. After the first success, later
			// calls return the stored values without touching the interface, even after Dispose.
			if (keepRecorderCoreInfo == null)
			{
				RecorderCoreInfo info;
				ret = GetKeepRecorderCoreInfo(out info);
				if (ret == ResultCode.Success)
				{
					keepRecorderCoreInfo = info;
				}
			}

			// The cache is checked again rather than the result, so the copy comes from whatever
			// is stored. When a build fails, the cache is still empty and coreInfo stays null
			// along with the error code.
			if (keepRecorderCoreInfo != null)
			{
				// The caller gets its own copy, so changes it makes to the returned object do not
				// reach the cache.
				coreInfo = (RecorderCoreInfo)keepRecorderCoreInfo.Clone();
			}

			return ret;
		}

		// レコーダー機能情報を取得する
		private ResultCode GetKeepRecorderCoreInfo(out RecorderCoreInfo coreInfo)
		{
			coreInfo = null;
			// Returns IllegalParam with a null result when the device gave no core-info interface.
			// Otherwise every field below is read from the interface and Success is returned.
			if (recorderCoreInfoInterface == null) return ResultCode.IllegalParam;

			coreInfo = new RecorderCoreInfo();
			coreInfo.version = recorderCoreInfoInterface.Version;														// バージョン
			// These enum casts do not check the value. A number the enum does not define is stored
			// as that raw number.
			coreInfo.recorderCountry = (Country)(recorderCoreInfoInterface.Country);								// 国
			coreInfo.maxFile = recorderCoreInfoInterface.NumOfMaxFile;												// 最大ファイル数
			coreInfo.maxVoiceFolder = recorderCoreInfoInterface.NumOfMaxVoiceFolder;								// ボイスフォルダ階層最大数
			coreInfo.maxMisicFolder = recorderCoreInfoInterface.NumOfMaxMusicFolder;								// ミュージックフォルダ階層最大数
			coreInfo.musicFuncInc = recorderCoreInfoInterface.MusicFuncInf;											// ミュージックファイル再生機能有無
			coreInfo.numOfMusicFolder = recorderCoreInfoInterface.NumOfSupportMusicFolderTree;						// 対応ミュージックフォルダ階層数
			// A null model name or serial number becomes "". Otherwise it is trimmed at the end
			// the same way GetModelName does it.
			if (recorderCoreInfoInterface.ModelName != null)
			{
				coreInfo.modelName = recorderCoreInfoInterface.ModelName;
				if (coreInfo.modelName != null)
				{
					coreInfo.modelName = coreInfo.modelName.TrimEnd(null);
				}
				else
				{
					coreInfo.modelName = "";
				}
			}
			else
			{
				coreInfo.modelName = "";
			}
			if (recorderCoreInfoInterface.SerialNumber != null)
			{
				coreInfo.serialNumber = recorderCoreInfoInterface.SerialNumber;
				if (coreInfo.serialNumber != null)
				{
					coreInfo.serialNumber = coreInfo.serialNumber.TrimEnd(null);
				}
				else
				{
					coreInfo.serialNumber = "";
				}
			}
			else
			{
				coreInfo.serialNumber = "";
			}
			// Only the exact unsupported marker byte means no dealer option. Any other value, zero
			// included, sets dealerOption to true.
			if (recorderCoreInfoInterface.DealerOptionInf == ODIDevice.ODI_UNSUPPORT_BYTE_VALUE)
			{
				coreInfo.dealerOption = false;																	// ディーラーオプション有無
			}
			else
			{
				coreInfo.dealerOption = true;																	// ディーラーオプション有無
			}
			coreInfo.venderID = recorderCoreInfoInterface.VenderID;													// ベンダーID
			coreInfo.productIDMain = recorderCoreInfoInterface.ProductIDMain;										// メイン製品ID
			coreInfo.productIDSub = recorderCoreInfoInterface.ProductIDSub;											// サブ製品ID
			coreInfo.usbClassInf = recorderCoreInfoInterface.USBClassInf;											// USB給電モード
			coreInfo.EncoderFormat = recorderCoreInfoInterface.EncoderFormat;										// 録音ファイルフォーマット詳細
			coreInfo.EncoderFormatEx = recorderCoreInfoInterface.EncoderFormatEx;									// 録音ファイルフォーマット詳細1
			coreInfo.voiceFolderFormat = recorderCoreInfoInterface.VoiceFolderForamt;								// ボイスフォルダフォーマット
			coreInfo.voiceFolderFormatEx = recorderCoreInfoInterface.VoiceFolderFormatEx;							// ボイスフォルダフォーマット1
			coreInfo.musicFolderFormat = recorderCoreInfoInterface.MusicFolderFormat;								// ミュージックフォルダフォーマット
			coreInfo.musicFolderFormatEx = recorderCoreInfoInterface.MusicFolderFormatEx;							// ミュージックフォルダフォーマット1
			coreInfo.imageFormat = recorderCoreInfoInterface.ImageFormat;											// 画像フォーマット
			coreInfo.optionInf = recorderCoreInfoInterface.OptionInf;												// オプション情報
			// EndianInf is cast without a range check, like Country above.
			coreInfo.endian = (EndianInf)(recorderCoreInfoInterface.EndianInf);										// エンディアン情報
			coreInfo.maxLCDContrast = recorderCoreInfoInterface.MaxLCDContrast;										// LCDコントラスト最大値
			coreInfo.maxVolume = recorderCoreInfoInterface.MaxVolume;												// ボリューム最大値
			coreInfo.externalMic = recorderCoreInfoInterface.ExternalMicInf;										// 外部マイク有無
			coreInfo.saveTimer = recorderCoreInfoInterface.PowerSaveTimerSetting;									// パワーセーブタイマー設定
			coreInfo.language = recorderCoreInfoInterface.LanguageInf;												// 言語情報
			coreInfo.podcast = recorderCoreInfoInterface.PodCastInf;												// ポッドキャスト情報
			// Only the value 1 gives ButtonType. Every other value, including 0 or an unsupported
			// marker, is mapped to SliderType.
			if (recorderCoreInfoInterface.ButtonType == 1)															// 1
			{
				coreInfo.buttonType = ButtonType.ButtonType;															// ボタン/スライドタイプ情報
			}
			else
			{
				coreInfo.buttonType = ButtonType.SliderType;															// ボタン/スライドタイプ情報
			}
			// SaveButton is cast directly from the device value, so an undefined number is kept as
			// is.
			coreInfo.saveButton = (SaveButton)recorderCoreInfoInterface.SaveButton;									// セーブボタン情報
			coreInfo.supportSliderType = recorderCoreInfoInterface.SupportSliderType;								// スライダースイッチ対応情報
			coreInfo.supportDSS = recorderCoreInfoInterface.SupportDSSMode;											// プレーヤーモード対応有無
			coreInfo.supportUSB = recorderCoreInfoInterface.SupportUSBMode;											// USBモード対応有無
			coreInfo.supportMediaChange = recorderCoreInfoInterface.SupportMediaChange;								// メディアチェンジ対応有無
            coreInfo.beepEvent = recorderCoreInfoInterface.SupportBeepEvent;                                        // ビープイベント対応有無
            coreInfo.supportDownloadFileType = recorderCoreInfoInterface.SupportDownloadFileType;					// ダウンロードファイル種別
			coreInfo.supportPinPermissionTiming = recorderCoreInfoInterface.SupportPINPermissionTiming;				// PIN入力タイミング
			coreInfo.maxPinPermission = recorderCoreInfoInterface.NumOfMaxPINPermission;							// PIN入力許可回数
            coreInfo.supportBeepMode = recorderCoreInfoInterface.SupportBeepMode;                                   // ビープ音情報
			return ResultCode.Success;
		}

		// 表示サポート情報を取得する
		public ResultCode GetDisplaySupportInfo(out DisplaySupportInfo displayInfo)
		{
			displayInfo = null;

            ResultCode ret = ResultCode.Success;
			// Same cache-then-copy pattern as GetRecorderCoreInfo: build once on success,
			// otherwise return the error with a null result.
			if (keepDisplaySupportInfo == null)
			{
				DisplaySupportInfo info;
				ret = GetKeepDisplaySupportInfo(out info);
				if (ret == ResultCode.Success)
				{
					keepDisplaySupportInfo = info;
				}
			}

			if (keepDisplaySupportInfo != null)
			{
				displayInfo = (DisplaySupportInfo)keepDisplaySupportInfo.Clone();
			}
			return ret;
		}

		// 表示サポート情報を取得する
		private ResultCode GetKeepDisplaySupportInfo(out DisplaySupportInfo displayInfo)
		{
			displayInfo = null;
			// Reads four values from the display interface. IllegalParam when the device did not
			// supply that interface.
			if (displaySupportInfoInterface == null) return ResultCode.IllegalParam;

			displayInfo = new DisplaySupportInfo();
			displayInfo.version = displaySupportInfoInterface.Version;												// バージョン
			displayInfo.voicePlay = displaySupportInfoInterface.VoiceModePlay;										// ボイスモード：再生画面
			displayInfo.voiceRec = displaySupportInfoInterface.VoiceModeRec;										// ボイスモード：録音画面
			displayInfo.musicPlay = displaySupportInfoInterface.MusicModePlay;										// ミュージックモード：再生画面
			return ResultCode.Success;
		}

        // 再生サポート情報を取得する
        public ResultCode GetPlaybackSupportInfo(out PlaybackSupportInfo playbackInfo)
        {
            playbackInfo = null;

            ResultCode ret = ResultCode.Success;
            // Cache-then-copy as for core info. The copy also duplicates PlayOptionArbiterList, so
            // the caller cannot change the cached table.
            if (keepPlaybackSupportInfo == null)
            {
                PlaybackSupportInfo info;
                ret = GetKeepPlaybackSupportInfo(out info);
                if (ret == ResultCode.Success)
                {
                    keepPlaybackSupportInfo = info;
                }
            }

            if (keepPlaybackSupportInfo != null)
            {
                playbackInfo = (PlaybackSupportInfo)keepPlaybackSupportInfo.Clone();
            }
            return ret;
        }

        // 再生サポート情報を取得する
        private ResultCode GetKeepPlaybackSupportInfo(out PlaybackSupportInfo playbackInfo)
        {
            playbackInfo = null;
            // IllegalParam and a null result when no playback interface was obtained.
            if (playbackSupportInfoInterface == null) return ResultCode.IllegalParam;

            playbackInfo = new PlaybackSupportInfo();
            playbackInfo.version = playbackSupportInfoInterface.Version;                                            // バージョン
            playbackInfo.voicePlayMode = playbackSupportInfoInterface.VoicePlayMode;                                // ボイスファイル再生対応モード
            playbackInfo.musicPlayMode = playbackSupportInfoInterface.MusicPlayMode;                                // ミュージックファイル再生対応モード
            // Current, minimum and maximum speed are cast to PlaySpeed with no range check.
            playbackInfo.nowSpeed = (PlaySpeed)playbackSupportInfoInterface.PlaySpeed;                              // 再生速度
            playbackInfo.minPlaySpeed = (PlaySpeed)playbackSupportInfoInterface.MinPlaySpeed;                       // 再生速度最小値
            playbackInfo.maxPlaySpeed = (PlaySpeed)playbackSupportInfoInterface.MaxPlaySpeed;                       // 再生速度最大値
            playbackInfo.backSkipSetting = playbackSupportInfoInterface.BackSkipSetting;                            // 戻りスキップ対応設定
            playbackInfo.forwardSkipSetting = playbackSupportInfoInterface.ForwardSkipSetting;                      // 送りスキップ対応設定
            playbackInfo.equalizerMode = playbackSupportInfoInterface.EqualizerMode;                                // イコライザーモード
            playbackInfo.maxEqualizer = playbackSupportInfoInterface.MaxEqualizer;                                  // 最大のイコライザー数
            playbackInfo.wowTechnology = playbackSupportInfoInterface.WowTechnology;                                // WOWテクノロジー対応モード
            playbackInfo.alarmScheduleSetting = playbackSupportInfoInterface.AlaramScheduleSetting;                 // アラームスケジュール対応モード
            playbackInfo.alarmPattern = playbackSupportInfoInterface.AlarmPattern;                                  // アラームパターン
            playbackInfo.supportAlarmSound = playbackSupportInfoInterface.AlarmSound;                               // アラーム音対応モード
            // The loop bound comes from the array made in PlaybackSupportInfo, which holds eight
            // entries. So indexes 0 to 7 are read from the interface's indexer.
            for (int i = 0; i < playbackInfo.PlayOptionArbiterList.Length; i++)
            {
                // Each raw table value is cast to PlayOptionArbiter with no check.
                playbackInfo.PlayOptionArbiterList[i] = (PlayOptionArbiter)(playbackSupportInfoInterface[(uint)i]);              // 再生オプション調停値テーブル
            }
            playbackInfo.euphonyMode = playbackSupportInfoInterface.SupportEuphonyMode;                             // 録音・再生の快聴モードの実行可否
            return ResultCode.Success;
        }

		// 録音サポート情報を取得する
		public ResultCode GetRecordSupportInfo(out RecordSupportInfo recordInfo)
		{
			recordInfo = null;

            ResultCode ret = ResultCode.Success;
			// Cache-then-copy pattern again. RecordSupportInfo holds only value fields, so a
			// memberwise copy fully separates it from the cache.
			if (keepRecordSupportInfo == null)
			{
				RecordSupportInfo info;
				ret = GetKeepRecordSupportInfo(out info);
				if (ret == ResultCode.Success)
				{
					keepRecordSupportInfo = info;
				}
			}

			if (keepRecordSupportInfo != null)
			{
				recordInfo = (RecordSupportInfo)keepRecordSupportInfo.Clone();
			}
			return ret;
		}

		// 録音サポート情報を取得する
		private ResultCode GetKeepRecordSupportInfo(out RecordSupportInfo recordInfo)
		{
			recordInfo = null;
			// Five values are read from the record-support interface. IllegalParam when it is
			// absent.
			if (recordSupportInfoInterface == null) return ResultCode.IllegalParam;

			recordInfo = new RecordSupportInfo();
			recordInfo.version = recordSupportInfoInterface.Version;												// バージョン
			recordInfo.recMode = recordSupportInfoInterface.RecMode;												// 現在設定されている録音モード
			recordInfo.recSensitivityMode = recordSupportInfoInterface.RecSensitivityMode;							// 現在設定されている録音感度モード
			recordInfo.recFunction = recordSupportInfoInterface.SupportRecMode;										// 対応している録音機能
			recordInfo.recTimerSetting = recordSupportInfoInterface.RecTimerSetting;								// 録音タイマーの設定状態
			return ResultCode.Success;
		}

		// 録音ガイドファイルを取得する
		public ResultCode GetRecordVoiceGuidance(out RecordVoiceGuidance voiceGuid)
		{
			voiceGuid = null;

			ResultCode ret = ResultCode.Success;
			// Same pattern as the other getters. The copy also duplicates the file-name array so
			// the cache keeps its own.
			if (keepRecordVoiceGuidance == null)
			{
				RecordVoiceGuidance info;
				ret = GetKeepRecordVoiceGuidance(out info);
				if (ret == ResultCode.Success)
				{
					keepRecordVoiceGuidance = info;
				}
			}

			if (keepRecordVoiceGuidance != null)
			{
				voiceGuid = (RecordVoiceGuidance)keepRecordVoiceGuidance.Clone();
			}
			return ret;
		}

		// 録音歌詞アイコンデータを取得する
		public ResultCode GetRecordIconData(out RecordIconData iconData)
		{
			iconData = null;

            ResultCode ret = ResultCode.Success;
			// On an icon-reading error the builder returns DevDLLRecordIconDataError. The partial
			// result is then neither cached nor returned, and the next call reads the device
			// again.
			if (keepRecordIconData == null)
			{
				RecordIconData info;
				ret = GetKeepRecordIconData(out info);
				if (ret == ResultCode.Success)
				{
					keepRecordIconData = info;
				}
			}

			if (keepRecordIconData != null)
			{
				iconData = (RecordIconData)keepRecordIconData.Clone();
			}
			return ret;
		}

		// 録音歌詞アイコンデータを取得する
		private ResultCode GetKeepRecordIconData(out RecordIconData iconData)
		{
			iconData = null;
			// IllegalParam and a null result when the device did not supply an icon-data
			// interface.
			if (recordIconDataInterface == null) return ResultCode.IllegalParam;

			bool error = false;
			iconData = new RecordIconData();
			iconData.version = recordIconDataInterface.Version;														// バージョン
			iconData.iconDataSize = recordIconDataInterface.IconDataSize;											// アイコンデータ領域のサイズ
			// The buffer is sized from the reported size. A size of 0 gives an empty array, not
			// null.
			iconData.iconData = new byte[iconData.iconDataSize];
			// The first element is passed by reference as the start of the buffer the interface
			// writes into. Reading [0] of an empty array would throw, so a size of 0 skips the
			// read.
			if (iconData.iconDataSize > 0) recordIconDataInterface.GetIconData(out iconData.iconData[0]);		// アイコンデータ（領域がなければ読まない）
			iconData.iconEntryCount = recordIconDataInterface.NumOfIconEntry;										// アイコン数
			// Icons are collected in a list because entries with a zero handle are skipped.
			// iconList can therefore be shorter than iconEntryCount.
			List<Icon> icons = new List<Icon>();
			try
			{
				for (int i = 0; i < iconData.iconEntryCount; i++)
				{
					// The int index is narrowed to ushort for the indexer. iconEntryCount is
					// itself a ushort, so the value always fits.
					IntPtr ptr = recordIconDataInterface[(ushort)i];												// アイコン
					if (ptr != IntPtr.Zero)
					{
						// Icon.FromHandle wraps the existing handle without copying the image.
						Icon ic = Icon.FromHandle(ptr);
						if (ic != null)
						{
							icons.Add(ic);
						}
					}
				}
			}
			catch (Exception)
			{
				// An exception ends the loop early. Icons read before it stay in the list, but the
				// error code below makes the caller discard them.
				error = true;
			}
			// iconList is filled even on error, so the out value is never left without an array.
			iconData.iconList = icons.ToArray();

			// Any failure while reading icons turns the whole result into
			// DevDLLRecordIconDataError.
			if (error == true)
			{
				return ResultCode.DevDLLRecordIconDataError;
			}

			return ResultCode.Success;
		}

		// DSSプレーヤーフォルダ構成を取得する
		public ResultCode GetRecorderFolderStructure(out RecorderFolderStructure folderStructure)
		{
			folderStructure = null;

			ResultCode ret = ResultCode.Success;
			// Cache-then-copy pattern. All fields are strings or a byte, so a memberwise copy is
			// enough.
			if (keepRecorderFolderStructure == null)
			{
				RecorderFolderStructure info;
				ret = GetKeepRecorderFolderStructure(out info);
				if (ret == ResultCode.Success)
				{
					keepRecorderFolderStructure = info;
				}
			}

			if (keepRecorderFolderStructure != null)
			{
				folderStructure = (RecorderFolderStructure)keepRecorderFolderStructure.Clone();
			}
			return ret;
		}

		// DSSプレーヤーフォルダ構成を取得する
		private ResultCode GetKeepRecorderFolderStructure(out RecorderFolderStructure folderStructure)
		{
			folderStructure = null;
			// IllegalParam and a null result when no folder-structure interface was obtained.
			if (recorderFolderStructureInterface == null) return ResultCode.IllegalParam;

			folderStructure = new RecorderFolderStructure();
			folderStructure.version = recorderFolderStructureInterface.Version;										// バージョン
			// Paths and formats are stored exactly as reported. Unlike the model name, they are
			// neither trimmed nor replaced when null.
			folderStructure.systemFolderPath = recorderFolderStructureInterface.SystemFolderPath;					// システムフォルダパス
			folderStructure.olGuidFolderPath = recorderFolderStructureInterface.OLGuideFolderPath;					// OLガイドファイル格納フォルダパス
			folderStructure.recorderFolderPath = recorderFolderStructureInterface.RecorderFolderPath;				// レコーダーフォルダパス
			folderStructure.voiceFolderPath = recorderFolderStructureInterface.VoiceFolderPath;						// ボイスフォルダパス
			folderStructure.musicFolderPath = recorderFolderStructureInterface.MusicFolderPath;						// ミュージックフォルダパス
			folderStructure.podcastFolderPath = recorderFolderStructureInterface.PodcastFolderPath;					// ポッドキャスト再生・同期用フォルダパス
			folderStructure.folderLabelFilePath = recorderFolderStructureInterface.VoiceFolderLabelFilePath;		// フォルダラベルファイルパス
			folderStructure.voiceFolderNumberingFormat = recorderFolderStructureInterface.VoiceFolderNumberingFormat;	// ボイスフォルダ番号付与フォーマット
			folderStructure.voiceFolderNameFormat = recorderFolderStructureInterface.VoiceFolderNameFormat;			// ボイスフォルダ名フォーマット
			return ResultCode.Success;
		}

		// Disposeの代わり
		internal void Dispose()
		{
			// One try covers all seven releases. If one throws, the interfaces after it are not
			// released and stay set, and only the trace line is written.
			try
			{
				// レコーダー機能情報
				if (recorderCoreInfoInterface != null)
				{
					// Each wrapper is released and its field set to null. After that, a getter
					// whose cache is still empty returns IllegalParam, while one already cached
					// keeps returning copies.
					Marshal.ReleaseComObject(recorderCoreInfoInterface);
					recorderCoreInfoInterface = null;
				}
				// 表示サポート情報
				if (displaySupportInfoInterface != null)
				{
					Marshal.ReleaseComObject(displaySupportInfoInterface);
					displaySupportInfoInterface = null;
				}
				// 再生サポート
				if (playbackSupportInfoInterface != null)
				{
					Marshal.ReleaseComObject(playbackSupportInfoInterface);
					playbackSupportInfoInterface = null;
				}
				// 録音サポート情報
				if (recordSupportInfoInterface != null)
				{
					Marshal.ReleaseComObject(recordSupportInfoInterface);
					recordSupportInfoInterface = null;
				}
				// 録音ガイドファイル
				if (recordVoiceGuidanceInterface != null)
				{
					Marshal.ReleaseComObject(recordVoiceGuidanceInterface);
					recordVoiceGuidanceInterface = null;
				}
				// 録音歌詞アイコン
				if (recordIconDataInterface != null)
				{
					Marshal.ReleaseComObject(recordIconDataInterface);
					recordIconDataInterface = null;
				}
				// DSSプレーヤーフォルダ構成
				if (recorderFolderStructureInterface != null)
				{
					Marshal.ReleaseComObject(recorderFolderStructureInterface);
					recorderFolderStructureInterface = null;
				}
			}
			catch (Exception)
			{
				// Release errors are only traced and not passed on, so Dispose never throws to its
				// caller.
				System.Diagnostics.Trace.WriteLine("ERR : Release Record Info");
			}
		}
	}

	public class AudioInformation
	{
		public AudioRecSense micSense;					// 感度
		public LEDControlMode ledMode;					// LED
		public LEDSwitchCondition ledSwitch;			// LED発光
	}

	// ■レコーダー機能情報構造体
	public class RecorderCoreInfo : ICloneable
	{
		public uint version;															// バージョン
		public Country recorderCountry;													// 国
		public ushort maxFile;															// 最大ファイル数
		public ushort maxVoiceFolder;													// ボイスフォルダ階層最大数
		public ushort maxMisicFolder;													// ミュージックフォルダ階層最大数
		public byte musicFuncInc;														// ミュージックファイル再生機能有無
		public byte numOfMusicFolder;													// 対応ミュージックフォルダ階層数
		/// <summary>
		/// The string fields start as "" so a copy made before any device read never holds null
		/// names.
		/// </summary>
		public string modelName = "";													// モデル名
		public string serialNumber = "";												// シリアルナンバー
		public bool dealerOption;														// ディーラーオプション有無
		public ushort venderID;															// ベンダーID
		public ushort productIDMain;													// メイン製品ID
		public ushort productIDSub;														// サブ製品ID
		public ushort usbClassInf;														// USB給電モード
		public ushort EncoderFormat;													// 録音ファイルフォーマット詳細
		public uint EncoderFormatEx;													// 録音ファイルフォーマット詳細1
		public ushort voiceFolderFormat;												// ボイスフォルダフォーマット
		public uint voiceFolderFormatEx;												// ボイスフォルダフォーマット1
		public ushort musicFolderFormat;												// ミュージックフォルダフォーマット
		public uint musicFolderFormatEx;												// ミュージックフォルダフォーマット1
		public ushort imageFormat;														// 画像フォーマット
		public ushort optionInf;														// オプション情報
		public EndianInf endian;														// エンディアン情報
		public byte maxLCDContrast;														// LCDコントラスト最大値
		public byte maxVolume;															// ボリューム最大値
		public byte externalMic;														// 外部マイク有無
		public ushort saveTimer;														// パワーセーブタイマー設定
		public ushort language;															// 言語情報
		public ushort podcast;															// ポッドキャスト情報
		public ButtonType buttonType;													// ボタン/スライドタイプ情報
		public SaveButton saveButton;													// セーブボタン情報
		public ushort supportSliderType;												// スライダースイッチ対応情報
		public ushort supportDSS;														// プレーヤーモード対応有無
		public ushort supportUSB;														// USBモード対応有無
		public ushort supportMediaChange;												// メディアチェンジ対応有無
        public ushort beepEvent;                                                        // ビープイベント対応有無
        public byte supportDownloadFileType;											// ダウンロードファイル種別
		public byte supportPinPermissionTiming;											// PIN入力タイミング
		public byte maxPinPermission;													// PIN入力許可回数
        /// <summary>
        /// Starts at the unsupported marker, so an instance not filled from a device reads as no
        /// beep-mode support. GetKeepRecorderCoreInfo always overwrites it.
        /// </summary>
        public byte supportBeepMode = ODIDevice.ODI_UNSUPPORT_BYTE_VALUE;										        // ビープ音情報

		public object Clone()
		{
			// This is a shallow copy. Every field is a value type or an immutable string, so it
			// shares nothing that can change.
			return this.MemberwiseClone();
		}
	}

	// ■表示サポート情報構造体
	public class DisplaySupportInfo : ICloneable
	{
		public uint version;															// バージョン
		public ushort voicePlay;														// ボイスモード：再生画面
		public ushort voiceRec;															// ボイスモード：録音画面
		public ushort musicPlay;														// ミュージックモード：再生画面

		public object Clone()
		{
			// A shallow copy is enough, because all four fields are value types.
			return this.MemberwiseClone();
		}
	}

	// ■再生サポート情報構造体
	public class PlaybackSupportInfo : ICloneable
	{
		public uint version;															// バージョン
		public ushort voicePlayMode;                                                    // ボイスファイル再生対応モード
		public ushort musicPlayMode;                                                    // ミュージックファイル再生対応モード
		public PlaySpeed nowSpeed;														// 再生速度
		public PlaySpeed minPlaySpeed;													// 再生速度最小値
		public PlaySpeed maxPlaySpeed;													// 再生速度最大値
		public ushort backSkipSetting;													// 戻りスキップ対応設定
		public ushort forwardSkipSetting;												// 送りスキップ対応設定
		public const ushort skipSettingIndex = 0xFAFA;									// 戻りスキップ，送りスキップ対応設定のデータ先頭インデックス
		public const ushort skipSettingUnSupport = 0xFA;								// 戻りスキップ，送りスキップ対応設定でサポートしていない場合
		public ushort equalizerMode;													// イコライザモード
		public byte maxEqualizer;														// 最大のイコライザー数
        /// <summary>
        /// Always created with eight slots. GetKeepPlaybackSupportInfo reads one device value into
        /// each slot.
        /// </summary>
        public PlayOptionArbiter[] PlayOptionArbiterList = new PlayOptionArbiter[8];    // 再生オプション調停値テーブル
		public byte wowTechnology;														// WOWテクノロジー対応モード
		public ushort alarmScheduleSetting;												// アラームスケジュール対応モード
		public byte alarmPattern;														// アラームパターン
		public byte supportAlarmSound;													// アラーム音対応モード
		public byte euphonyMode;														// 録音・再生の快聴モードの実行可否

		public object Clone()
		{
			// MemberwiseClone copies the value fields, but it would share the array, so the array
			// is copied separately below.
			PlaybackSupportInfo info = (PlaybackSupportInfo)(this.MemberwiseClone());
            if (this.PlayOptionArbiterList != null)
            {
                // Array.Clone makes a new array of the same enum values, so a change to the copy's
                // table leaves the original alone.
                info.PlayOptionArbiterList = (PlayOptionArbiter[])(this.PlayOptionArbiterList.Clone());
            }
			return info;
		}
	}

	// ■録音サポート情報構造体
	public class RecordSupportInfo : ICloneable
	{
		public uint version;															// バージョン
		public uint recMode;															// 現在設定されている録音モード
		public byte recSensitivityMode;													// 現在設定されている録音感度モード
		public byte recFunction;														// 対応している録音機能
		public ushort recTimerSetting;													// 録音タイマーの設定状態

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}

	// ■録音ガイドファイル構造体
	public class RecordVoiceGuidance : ICloneable
	{
		public uint version;															// バージョン
		public ushort language;															// 言語情報
		public ushort numOfVoiceGuidanceFile;											// 音声ガイドファイル数
		public string[] voiceGuanceFile;												// 音声ガイドファイル配列

		public object Clone()
		{
			// The name array is copied so each copy has its own array. The strings inside are
			// shared, which is harmless because they cannot change.
			RecordVoiceGuidance info = (RecordVoiceGuidance)(this.MemberwiseClone());
			if (this.voiceGuanceFile != null)
			{
				info.voiceGuanceFile = (string[])(this.voiceGuanceFile.Clone());
			}
			return info;
		}
	}

	// ■録音歌詞アイコンデータ構造体
	public class RecordIconData : ICloneable
	{
		public uint version;															// バージョン
		public ushort iconDataSize;														// アイコンデータ領域のサイズ
		public byte[] iconData;															// アイコンデータ
		public ushort iconEntryCount;													// アイコン数
		public Icon[] iconList;															// アイコン配列

		public object Clone()
		{
			// Both arrays are copied, so replacing an element in the copy does not touch the
			// cache.
			RecordIconData info = (RecordIconData)(this.MemberwiseClone());
			if (this.iconData != null)
			{
				info.iconData = (byte[])(this.iconData.Clone());
			}
			if (this.iconList != null)
			{
				// This array copy is shallow: the copy and the cache hold the same Icon objects,
				// and disposing one affects both.
				info.iconList = (Icon[])(this.iconList.Clone());
			}
			return info;
		}
	}

	// ■DSSプレーヤーフォルダ構成構造体
	public class RecorderFolderStructure : ICloneable
	{
		public uint version;															// バージョン
		/// <summary>
		/// Each path defaults to "" so a new instance has no null strings before it is filled.
		/// </summary>
		public string systemFolderPath = "";											// システムフォルダパス
		public string olGuidFolderPath = "";											// OLガイドファイル格納フォルダパス
		public string recorderFolderPath = "";											// レコーダーフォルダパス
		public string voiceFolderPath = "";												// ボイスフォルダパス
		public string musicFolderPath = "";												// ミュージックフォルダパス
		public string podcastFolderPath = "";											// ポッドキャスト再生・同期用ボイスフォルダパス
		public string folderLabelFilePath = "";											// フォルダラベルファイルパス
		public byte voiceFolderNumberingFormat;											// ボイスフォルダ番号付与フォーマット
		public string voiceFolderNameFormat = "";										// ボイスフォルダ名フォーマット

		/// <summary>
		/// A shallow copy is enough here, since the fields are strings and a byte.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
