using System;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// オプションアイテム情報クラス
    /// </summary>
    public class OptionItemData : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // All six arrays are copied, and none is null-checked first. They start with
            // WORKTYPE_LIST_OPTIONITEM_COUNT elements, and setting any of them to null makes Clone
            // throw NullReferenceException. Strings are immutable, so copying the string arrays
            // element by element is enough.
            OptionItemData data = (OptionItemData)MemberwiseClone();
            data.labelList = (string[])labelList.Clone();
            data.inputList = (OnOffSetting[])inputList.Clone();
            data.inputButtonDefaultList = (InputButtonDefault[])inputButtonDefaultList.Clone();
            data.barcordStartDigitsList = (byte[])barcordStartDigitsList.Clone();
            data.barcordStopDigitsList = (byte[])barcordStopDigitsList.Clone();
            data.defaultList = (string[])defaultList.Clone();
            return data;
        }

        /// <summary>
        /// ラベルリスト
        /// </summary>
        public string[] labelList = new string[SystemInformationSinceVer3.WORKTYPE_LIST_OPTIONITEM_COUNT];
        /// <summary>
        /// 入力リスト
        /// </summary>
        public OnOffSetting[] inputList = new OnOffSetting[SystemInformationSinceVer3.WORKTYPE_LIST_OPTIONITEM_COUNT];
        /// <summary>
        /// 入力ボタンから入力するリスト
        /// </summary>
        public InputButtonDefault[] inputButtonDefaultList = new InputButtonDefault[SystemInformationSinceVer3.WORKTYPE_LIST_OPTIONITEM_COUNT];
        /// <summary>
        /// バーコード開始桁リスト
        /// </summary>
        public byte[] barcordStartDigitsList = new byte[SystemInformationSinceVer3.WORKTYPE_LIST_OPTIONITEM_COUNT];
        /// <summary>
        /// バーコード終了桁リスト
        /// </summary>
        public byte[] barcordStopDigitsList = new byte[SystemInformationSinceVer3.WORKTYPE_LIST_OPTIONITEM_COUNT];
        /// <summary>
        /// デフォルトストリング
        /// </summary>
        public string[] defaultList = new string[SystemInformationSinceVer3.WORKTYPE_LIST_OPTIONITEM_COUNT];
    }

    /// <summary>
    /// 基本オーサ情報クラス
    /// </summary>
    public class BasicAuthorInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // The copy shares the AuthorID string, which is immutable. folderNameList gets its own
            // array, so replacing an entry in the copy leaves the original alone. A null list
            // stays null.
            BasicAuthorInfo data = (BasicAuthorInfo)MemberwiseClone();
            if (folderNameList != null)
            {
                data.folderNameList = (string[])folderNameList.Clone();
            }
            return data;
        }
        /// <summary>
        /// 使用オーサID
        /// </summary>
        public string AuthorID = "";

        /// <summary>
        /// フォルダ名リスト
        /// </summary>
        public string[] folderNameList;
    }

    /// <summary>
    /// 基本フォルダ情報クラス
    /// </summary>
    public class BasicFolderInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // The copy gets its own folderNameList. A null list stays null.
            BasicFolderInfo data = (BasicFolderInfo)MemberwiseClone();
            if (folderNameList != null)
            {
                data.folderNameList = (string[])folderNameList.Clone();
            }
            return data;
        }

        /// <summary>
        /// フォルダ名リスト
        /// </summary>
        public string[] folderNameList;
    }

    /// <summary>
    /// 一般メニュー情報クラス
    /// </summary>
    public class GeneralMenuInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // There are no array fields, so the copy is a single MemberwiseClone. authorID is
            // shared, but strings cannot be changed in place.
            return MemberwiseClone();
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// Beep音設定
        /// </summary>
        public BeepSoundSetting beepSetting;
        /// <summary>
        /// LED設定
        /// </summary>
        public OnOffSetting ledSetting;
        /// <summary>
        /// バックライト設定
        /// </summary>
        public OnOffSetting backlightSetting;
        /// <summary>
        /// LCDコントラスト設定
        /// </summary>
        public byte lcdContrastSetting;
        /// <summary>
        /// LCD表示言語設定
        /// </summary>
        public LanguageSetting lcdDispLanguage;
        /// <summary>
        /// 年月日の表示設定
        /// </summary>
        public DateFormat dateDispMode;
        /// <summary>
        /// 時刻の表示設定
        /// </summary>
        public TimeFormat timeDispMode;
        /// <summary>
        /// 音量
        /// </summary>
        public byte volume;
        /// <summary>
        /// システム時間
        /// </summary>
        public DateTime clockData;
        /// <summary>
        /// USBモード設定
        /// </summary>
        public SetModeKind usbClassSetting;
        /// <summary>
        /// USB自動ダウンロード設定
        /// </summary>
        public OnOffSetting autoDownloadEnable;
        /// <summary>
        /// USB充電可能設定
        /// </summary>
        public OnOffSetting usbChargeEnable;
        /// <summary>
        /// パワーセーブタイマー設定
        /// </summary>
        public PowerSaveTimer powerSaveTime;
        /// <summary>
        /// 外付けマイク設定
        /// </summary>
        public ExternalMicrophone externalMic;
        /// <summary>
        /// オーサー情報の文字数設定
        /// </summary>
        public ushort authorIDSize;
        /// <summary>
        /// 使用オーサID
        /// </summary>
        public string authorID = "";

        /// <summary>
        /// フラッシュメディア設定
        /// </summary>
        public MediaSetting activeMediaSetting = MediaSetting.UnSupport;
    }


    /// <summary>
    /// アラーム再生情報クラス
    /// </summary>
    public class AlarmPlaybackInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // Each list is copied independently, and a null list stays null. Lists of different
            // lengths, or missing lists, carry over unchanged. Array.Clone copies elements
            // shallowly, so if Schedule is a reference type its elements are shared.
            AlarmPlaybackInfo data = (AlarmPlaybackInfo)MemberwiseClone();
            if (enableList != null)
            {
                data.enableList = (OnOffSetting[])enableList.Clone();
            }
            if (scheduleList != null)
            {
                data.scheduleList = (Schedule[])scheduleList.Clone();
            }
            if (setupDateList != null)
            {
                data.setupDateList = (DateTime[])setupDateList.Clone();
            }
            if (volumeList != null)
            {
                data.volumeList = (byte[])volumeList.Clone();
            }
            if (kindList != null)
            {
                data.kindList = (AlarmSoundKind[])kindList.Clone();
            }

            if (playFileNameList != null)
            {
                data.playFileNameList = (string[])playFileNameList.Clone();
            }
            if (playFolderList != null)
            {
                data.playFolderList = (DeviceVoiceFolderNo[])playFolderList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// アラーム設定数
        /// </summary>
        public ushort numOfAlarmSetup;
        /// <summary>
        /// アラーム有効・無効のリスト
        /// </summary>
        public OnOffSetting[] enableList;
        /// <summary>
        /// 各アラームのスケジュールリスト
        /// </summary>
        public Schedule[] scheduleList;
        /// <summary>
        /// 各アラームの日時リスト
        /// </summary>
        public DateTime[] setupDateList;
        /// <summary>
        /// 各アラームの音量リスト
        /// </summary>
        public byte[] volumeList;
        /// <summary>
        /// 各アラームの音声リスト
        /// </summary>
        public AlarmSoundKind[] kindList;
        /// <summary>
        /// 各アラームのボイスファイルのフォルダ番号リスト
        /// </summary>
        public DeviceVoiceFolderNo[] playFolderList;
        /// <summary>
        /// 各アラームのボイスファイル名リスト
        /// </summary>
        public string[] playFileNameList;
    }
    /// <summary>
    /// 音声案内情報クラス
    /// </summary>
    public class VoiceGuidanceInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // There are no array fields, so MemberwiseClone copies every field directly.
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 音声案内
        /// </summary>
        public OnOffSetting enable;
        /// <summary>
        /// 再生速度何にたいして
        /// </summary>
        public PlaySpeedMode playMode;
        /// <summary>
        /// 再生速度遅いの場合の速度
        /// </summary>
        public PlaySpeed slowPlaySpeed;
        /// <summary>
        /// 再生速度早いの場合の速度
        /// </summary>
        public PlaySpeed fastPlaySpeed;
        /// <summary>
        /// 音声案内音量
        /// </summary>
        public VoiceGuidVolume volumeLevel;
    }
    /// <summary>
    /// 基本再生情報クラス
    /// </summary>
    public class VoicePlaybackInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // maxSkipInterval is a byte, so it holds at most 255 minutes.
            return MemberwiseClone();
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 再生モード
        /// </summary>
        public PlayMode voicePlayMode;
        /// <summary>
        /// 再生スピードモード
        /// </summary>
        public PlaySpeedMode playSpeedMode;
        /// <summary>
        /// FFとRew時の再生速度(遅い)
        /// </summary>
        public PlaySpeed slowPlayMode;
        /// <summary>
        /// FFとRew時の再生速度(早い)
        /// </summary>
        public PlaySpeed fastPlayMode;
        /// <summary>
        /// 戻しインターバル
        /// </summary>
        public ushort backSkipInterval;
        /// <summary>
        /// 戻し再生単位
        /// </summary>
        public RewMode setRewMode;
        /// <summary>
        /// 進めるインターバル
        /// </summary>
        public ushort forwardSkipInterval;
        /// <summary>
        /// 最大スキップ区間(単位はminute)
        /// </summary>
        public byte maxSkipInterval;
        /// <summary>
        /// スキップ区間の分割
        /// </summary>
        public SkipInterval skipIntervalMode; // min 

        /// <summary>
        /// N/S設定
        /// </summary>
        public NoiseCancelMode noiseCancel; // n/s 
        /// <summary>
        /// 反響低減
        /// </summary>
        public OnOffSetting voiceFilter;
    }

    /// <summary>
    /// 基本録音情報クラス
    /// </summary>
    public class VoiceRecordInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 録音形式
        /// </summary>
        public RecMode voiceRecMode;
        /// <summary>
        /// 録音感度
        /// </summary>
        public RecSensitivity recSensitivity;
        /// <summary>
        /// VCVA設定
        /// </summary>
        public OnOffSetting vcvaMode;
        /// <summary>
        /// 風雑音除去
        /// </summary>
        public OnOffSetting windFilter;
        /// <summary>
        /// DVM設定
        /// </summary>
        public DVMSetting dvm;
    }

    /// <summary>
    /// 基本表示情報クラス
    /// </summary>
    public class VoiceDisplayInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 再生画面で表示する情報
        /// </summary>
        public DispModePlay modePlay;
        /// <summary>
        /// 録音画面で表示する情報
        /// </summary>
        public DispModeRec modeRec;
    }

    /// <summary>
    /// 基本録音タイマー情報クラス
    /// </summary>
    public class TimerRecordingInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // The seven lists are cloned separately, each only when non-null. startTimeList and
            // stopTimeList become separate arrays, so changing either in the copy leaves the
            // original arrays untouched.
            TimerRecordingInfo data = (TimerRecordingInfo)MemberwiseClone();
            if (enableList != null)
            {
                data.enableList = (OnOffSetting[])enableList.Clone();
            }
            if (timerScheduleList != null)
            {
                data.timerScheduleList = (Schedule[])timerScheduleList.Clone();
            }
            if (startTimeList != null)
            {
                data.startTimeList = (DateTime[])startTimeList.Clone();
            }
            if (stopTimeList != null)
            {
                data.stopTimeList = (DateTime[])stopTimeList.Clone();
            }
            if (recordModeList != null)
            {
                data.recordModeList = (RecMode[])recordModeList.Clone();
            }
            if (recSensitivityList != null)
            {
                data.recSensitivityList = (RecSensitivity[])recSensitivityList.Clone();
            }
            if (folderNoList != null)
            {
                data.folderNoList = (DeviceVoiceFolderNo[])folderNoList.Clone();
            }

            return data;
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 最大タイマー数
        /// </summary>
        public ushort maxTimer;
        /// <summary>
        /// タイマー有効・無効設定
        /// </summary>
        public OnOffSetting[] enableList;
        /// <summary>
        /// スケジュール設定
        /// </summary>
        public Schedule[] timerScheduleList;
        /// <summary>
        /// 各タイマー毎の時刻設定
        /// </summary>
        public DateTime[] startTimeList;
        /// <summary>
        /// 各タイマー毎の時刻設定
        /// </summary>
        public DateTime[] stopTimeList;
        /// <summary>
        /// 録音形式
        /// </summary>
        public RecMode[] recordModeList;
        /// <summary>
        /// 録音感度
        /// </summary>
        public RecSensitivity[] recSensitivityList;
        /// <summary>
        /// 録音フォルダ
        /// </summary>
        public DeviceVoiceFolderNo[] folderNoList;
    }

    /// <summary>
    /// 基本音楽再生情報クラス
    /// </summary>
    public class MusicPlaybackInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // The default arrays hold 5 and 3 elements. Clone keeps whatever length is present and
            // leaves a null array null. If WowParameter is a reference type, its elements are
            // shared with the copy.
            MusicPlaybackInfo data = (MusicPlaybackInfo)MemberwiseClone();
            if (equalizerSettingList != null)
            {
                data.equalizerSettingList = (byte[])equalizerSettingList.Clone();
            }
            if (wowParamList != null)
            {
                data.wowParamList = (WowParameter[])wowParamList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 再生モード
        /// </summary>
        public PlayMode musicPlayMode;
        /// <summary>
        /// ランダム再生設定
        /// </summary>
        public OnOffSetting randomMode;
        /// <summary>
        /// イコライザー設定
        /// </summary>
        public EqualizerMode equalizerMode;
        /// <summary>
        /// WOWイコライザー設定
        /// </summary>
        public byte[] equalizerSettingList = new byte[5];

        /// <summary>
        /// 音楽再生時の音場拡張調整設定値
        /// </summary>
        public EuphonySetting euphony;
        /// <summary>
        /// 音楽再生時のWOWパラメータ設定値
        /// </summary>
        public WowParameter[] wowParamList = new WowParameter[3];
    }
    /// <summary>
    /// 基本音楽再生情報クラス
    /// </summary>
    public class MusicDisplayInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 再生画面で表示する情報
        /// </summary>
        public DispModePlay modePlay;
    }
    /// <summary>
    /// リマークテーブル情報クラス
    /// </summary>
    public class CommentTableInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // maxComment, size and commentEntry are copied as they are, independent of
            // commentList's actual length. The list itself gets its own array.
            CommentTableInfo data = (CommentTableInfo)MemberwiseClone();
            if (commentList != null)
            {
                data.commentList = (string[])commentList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 最大テンプレート数
        /// </summary>
        public ushort maxComment;
        /// <summary>
        /// ファイル名の文字数
        /// </summary>
        public ushort size;
        /// <summary>
        /// 使用リマーク
        /// </summary>
        public ushort commentEntry;
        /// <summary>
        /// ファイル名のリスト
        /// </summary>
        public string[] commentList;
    }
    /// <summary>
    /// フォルダテーブル情報クラス
    /// </summary>
    public class FolderTableInfo : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // The count fields are copied as they are. folderTemplateList gets its own array, and
            // a null list stays null.
            FolderTableInfo data=(FolderTableInfo)MemberwiseClone();
            if (folderTemplateList != null)
            {
                data.folderTemplateList=(string[])folderTemplateList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 最大テンプレート含一数
        /// </summary>
        public ushort maxFolderNameTemplate;
        /// <summary>
        /// フォルダ名の文字数
        /// </summary>
        public ushort folderNameSize;
        /// <summary>
        /// 使用テンプレート
        /// </summary>
        public ushort folderTemplateEntry;
        /// <summary>
        /// フォルダ名のリスト
        /// </summary>
        public string[] folderTemplateList;
    }
    /// <summary>
    /// ジョブデータベース情報クラス
    /// </summary>
    public class JobDatabaseInfo : ICloneable
    {
        /// <summary>
        /// オーサ情報無の番号
        /// </summary>
        public const byte noAuthorIDNumber = 0xFF;
        /// <summary>
        /// 業務（オーサ）情報無の番号
        /// </summary>
        public const byte noWorkTypeIDNumber = 0xFF;
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // authorIDNumber and workTypeIDNumber start at 0xFF (noAuthorIDNumber,
            // noWorkTypeIDNumber), so a new object reads as having no author and no work type
            // until they are set.
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// オーサ番号
        /// </summary>
        public byte authorIDNumber=noAuthorIDNumber;
        /// <summary>
        /// 優先レベル
        /// </summary>
        public byte priorityLevel;
        /// <summary>
        /// 業務（オーサ）番号
        /// </summary>
        public byte workTypeIDNumber = noWorkTypeIDNumber;
        /// <summary>
        /// 使用業務（オーサ）ID
        /// </summary>
        public string workTypeID = "";
        /// <summary>
        /// 文字数
        /// </summary>
        public ushort workTypeIDSize;
    }
    /// <summary>
    /// 使用オーサIDテーブル情報クラス
    /// </summary>
    public class AuthorIDTable : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // authorIDList gets its own array. maxAuthorID, authorIDSize and authorIDEntry are
            // copied as they are.
            AuthorIDTable data = (AuthorIDTable)MemberwiseClone();
            if (authorIDList != null)
            {
                data.authorIDList = (string[])authorIDList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 最大使用オーサID数
        /// </summary>
        public ushort maxAuthorID;
        /// <summary>
        ///  使用オーサIDサイズ
        /// </summary>
        public ushort authorIDSize;
        /// <summary>
        /// 現在使用されているオーサIDの個数
        /// </summary>
        public ushort authorIDEntry;
        /// <summary>
        /// ファイル名のリスト
        /// </summary>
        public string[] authorIDList;
    }
    /// <summary>
    /// 業務（オーサ）IDテーブル情報クラス
    /// </summary>
    public class WorkTypeIDTable : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // workTypeIDList gets its own array. A null list stays null.
            WorkTypeIDTable data = (WorkTypeIDTable)MemberwiseClone();
            if (workTypeIDList != null)
            {
                data.workTypeIDList = (string[])workTypeIDList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 最大テンプレート数
        /// </summary>
        public ushort maxWorkTypeID;
        /// <summary>
        /// 業務（オーサ）IDサイズ
        /// </summary>
        public ushort workTypeIDSize;
        /// <summary>
        /// 使用業務（オーサ）ID
        /// </summary>
        public ushort workTypeIDEntry;
        /// <summary>
        /// 業務（オーサ）IDのリスト
        /// </summary>
        public string[] workTypeIDList;
    }
    /// <summary>
    /// オプションアイテムIDテーブル情報クラス
    /// </summary>
    public class OptionItemIDTable : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // optionItemIDList gets its own array. A null list stays null.
            OptionItemIDTable data = (OptionItemIDTable)MemberwiseClone();
            if (optionItemIDList != null)
            {
                data.optionItemIDList = (string[])optionItemIDList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// オプションテーブル数
        /// </summary>
        public ushort maxOptionItem;
        /// <summary>
        /// オプションアイテムIDサイズ
        /// </summary>
        public ushort optionItemSize;
        /// <summary>
        /// 使用オプションアイテムID
        /// </summary>
        public ushort optionItemEntry;
        /// <summary>
        /// オプションアイテムIDのリスト
        /// </summary>
        public string[] optionItemIDList;
    }
    /// <summary>
    /// 基本基本共通設定クラス
    /// </summary>
    public class BasicGeneralSetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // authorID is shared with the copy. Because strings are immutable, assigning a new ID
            // to the copy does not change the original.
            return MemberwiseClone();
        }
        /// <summary>
        /// 使用オーサID
        /// </summary>
        public string authorID = "";
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 日時設定
        /// </summary>
        public DateTime clock;

        /// <summary>
        /// 優先レベル
        /// </summary>
        public byte priorityLevel;
        /// <summary>
        /// USBモード設定
        /// </summary>
        public SetModeKind usbModeSetting;
        /// <summary>
        /// USBモード設定ロック
        /// </summary>
        public LockSetting usbModeLockSetting;
        /// <summary>
        /// 再生媒体設定
        /// </summary>
        public MediaSetting activeMediaSetting;
        /// <summary>
        /// 再生媒体設定ロック
        /// </summary>
        public LockSetting activeMediaLockSetting;
        /// <summary>
        /// Beep設定
        /// </summary>
        public OnOffSetting beepEnableSetting;
        /// <summary>
        /// Beep設定ロック
        /// </summary>
        public LockSetting beepLockSetting;
        /// <summary>
        /// スリープモード設定
        /// </summary>
        public SleepMode sleepModeSetting;
        /// <summary>
        /// スリープモード設定ロック
        /// </summary>
        public LockSetting sleepModeLockSetting;
    }
    /// <summary>
    /// 基本再生設定クラス
    /// </summary>
    public class BasicPlaybackSetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // cueReviewSoundSetting starts at On, while the other fields start at their type's
            // default value.
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 音量
        /// </summary>
        public byte volume;
        /// <summary>
        /// 再生モード設定
        /// </summary>
        public PlayMode playbackModeSetting;
        /// <summary>
        /// 再生モード設定ロック
        /// </summary>
        public LockSetting playbackModeLockSetting;
        /// <summary>
        /// 再生速度モード設定
        /// </summary>
        public PlaySpeedMode speedModeSetting;
        /// <summary>
        /// 再生速度モード設定ロック
        /// </summary>
        public LockSetting speedModeLockSetting;
        /// <summary>
        /// 遅再生速度設定
        /// </summary>
        public PlaySpeed slowPlaybackSpeed;
        /// <summary>
        /// 遅再生速度設定ロック
        /// </summary>
        public LockSetting slowPlaybackSpeedLockSetting;
        /// <summary>
        /// 早再生速度設定
        /// </summary>
        public PlaySpeed fastPlaybackSpeed;
        /// <summary>
        /// 早再生速度設定ロック
        /// </summary>
        public LockSetting fastPlaybackSpeedLockSetting;
        /// <summary>
        /// 戻しインターバル設定
        /// </summary>
        public ushort backSkipSetting;
        /// <summary>
        /// 戻し再生単位
        /// </summary>
        public RewMode backSkipIndexSetting;
        /// <summary>
        /// 戻し再生単位ロック
        /// </summary>
        public LockSetting backSkipLockSetting;
        /// <summary>
        /// 進めるインターバル設定
        /// </summary>
        public ushort forwardSkipSetting;
        /// <summary>
        /// スキップ区間
        /// </summary>
        public SkipInterval forwardSkipIndexSetting;
        /// <summary>
        /// スキップ区間ロック
        /// </summary>
        public LockSetting forwardSkipLockSetting;
        /// <summary>
        /// 検索速度
        /// </summary>
        public byte cueReviewSpeedSetting;
        /// <summary>
        /// 検索速度ロック
        /// </summary>
        public LockSetting cueReviewSoundLockSetting;
        /// <summary>
        /// 検索音設定
        /// </summary>
        public OnOffSetting cueReviewSoundSetting = OnOffSetting.On;
    }
    /// <summary>
    /// 基本録音設定クラス
    /// </summary>
    public class BasicRecordingSetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 録音形式設定
        /// </summary>
        public RecMode recordingFormatSetting;
        /// <summary>
        /// 録音形式設定ロック
        /// </summary>
        public LockSetting recordingFormatLockSetting;
        /// <summary>
        /// 録音感度設定
        /// </summary>
        public RecSensitivity microphoneSensitivitySetting;
        /// <summary>
        /// 録音感度設定ロック
        /// </summary>
        public LockSetting microphoneSensitivityLockSetting;
        /// <summary>
        /// VCVA設定
        /// </summary>
        public OnOffSetting vcvaModeSetting;
        /// <summary>
        /// VCVA設定ロック
        /// </summary>
        public LockSetting vcvaModeLockSetting;
    }
    /// <summary>
    /// 基本表示設定クラス
    /// </summary>
    public class BasicDisplaySetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// バックライト設定
        /// </summary>
        public OnOffSetting backlightSetting;
        /// <summary>
        /// バックライト設定ロック
        /// </summary>
        public LockSetting backlightLockSetting;
        /// <summary>
        /// LED設定
        /// </summary>
        public OnOffSetting ledModeSetting;
        /// <summary>
        /// LED設定ロック
        /// </summary>
        public LockSetting ledModeLockSetting;
        /// <summary>
        /// LCDコントラスト
        /// </summary>
        public byte contrastSetting;
        /// <summary>
        /// LCDコントラストロック
        /// </summary>
        public LockSetting contrastLockSetting;
        /// <summary>
        /// 年月日表示設定
        /// </summary>
        public DateFormat dateFormatSetting;
        /// <summary>
        /// 年月日表示設定ロック
        /// </summary>
        public LockSetting dateFormatLockSetting;
        /// <summary>
        /// 時刻表示設定
        /// </summary>
        public TimeFormat timeFormatSetting;
        /// <summary>
        /// 時刻表示設定ロック
        /// </summary>
        public LockSetting timeFormatLockSetting;
        /// <summary>
        /// LCD表示言語
        /// </summary>
        public LanguageSetting language;
        /// <summary>
        /// LCD表示言語ロック
        /// </summary>
        public LockSetting languageLockSetting;
        /// <summary>
        /// バックライト点灯時間
        /// </summary>
        public LightingTimeSetting lightingTimeSetting;
        /// <summary>
        /// バックライト点灯時間ロック
        /// </summary>
        public LockSetting lightingTimeLockSetting;
        /// <summary>
        /// LD発光時間設定
        /// </summary>
        public DimLightTimeSetting dimLightTimeSetting;
        /// <summary>
        /// LD発光時間設定ロック
        /// </summary>
        public LockSetting dimLightTimeLockSetting;
        /// <summary>
        /// 輝度設定
        /// </summary>
        public byte brightnessSetting;
        /// <summary>
        /// 輝度設定ロック
        /// </summary>
        public LockSetting brightnessLockSetting;
    }
    /// <summary>
    /// 上級基本共通設定クラス
    /// </summary>
    public class AdvancedGeneralSetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // splashMessageStr is shared, which is harmless because strings are immutable.
            // splashMessageSize is copied separately and does not follow the string's length.
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// ビープ音設定
        /// </summary>
        public ushort beepEventTypeSetting;
        /// <summary>
        /// ビープ音設定ロック
        /// </summary>
        public LockSetting beepEventTypeLockSetting;
        /// <summary>
        /// スライダスイッチ操作ガイド設定
        /// </summary>
        public OnOffSetting slideSwitchGuideSetting;
        /// <summary>
        /// スライダスイッチ操作ガイド設定ロック
        /// </summary>
        public LockSetting slideSwitchGuideLockSetting;
        /// <summary>
        /// 外部記録メディアの有効化
        /// </summary>
        public EnableSetting enableRemovableMedia;
        /// <summary>
        /// 外部記録メディアの有効化ロック
        /// </summary>
        public LockSetting enableRemovableMediaLockSetting;
        /// <summary>
        /// 編集ロック
        /// </summary>
        public LockSetting permissionLockSetting;
        /// <summary>
        /// ファイル削除権限
        /// </summary>
        public EditFlag fileDeletePermissionSetting;
        /// <summary>
        /// メニュー設定権限
        /// </summary>
        public EditFlag menuSetPermissionSetting;
        /// <summary>
        /// REW中削除権限
        /// </summary>
        public EditFlag rewSetPermissionSetting;
        /// <summary>
        /// スプラッシュメッセージ
        /// </summary>
        public SplashMessage splashMessageSetting;
        /// <summary>
        /// スプラッシュメッセージロック
        /// </summary>
        public LockSetting splashMessageLockSetting;
        /// <summary>
        /// ファイル名の文字数
        /// </summary>
        public ushort splashMessageSize;
        /// <summary>
        /// スプラッシュメッセージの文字
        /// </summary>
        public string splashMessageStr = "";
    }
    /// <summary>
    /// 上級基本表示設定クラス
    /// </summary>
    public class AdvancedDisplaySetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // Every field defaults to UnSupport rather than the enum's zero value, so a field
            // never set reads as unsupported. The memberwise copy keeps these values.
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// LCD上段部表示設定
        /// </summary>
        public DisplayAreaSetting upperAreaSetting = DisplayAreaSetting.UnSupport;
        /// <summary>
        /// LCD上段部表示設定ロック
        /// </summary>
        public LockSetting upperAreaLockSetting = LockSetting.UnSupport;
        /// <summary>
        /// LCD中段部表示設定
        /// </summary>
        public DisplayAreaSetting middleAreaSetting = DisplayAreaSetting.UnSupport;
        /// <summary>
        /// LCD中段部表示設定ロック
        /// </summary>
        public LockSetting middleAreaLockSetting = LockSetting.UnSupport;
        /// <summary>
        /// LCD下段部表示設定
        /// </summary>
        public DisplayAreaSetting lowerAreaSetting = DisplayAreaSetting.UnSupport;
        /// <summary>
        /// LCD下段部表示設定ロック
        /// </summary>
        public LockSetting lowerAreaLockSetting = LockSetting.UnSupport;

        /// <summary>
        /// LED色intervalRec
        /// </summary>
        public LedColor LedColorOverwriteRec = LedColor.UnSupport;
        /// <summary>
        /// LED色insertRec
        /// </summary>
        public LedColor LedColorInsertRec  = LedColor.UnSupport;
        /// <summary>
        /// LED色play
        /// </summary>
        public LedColor LedColorPlay = LedColor.UnSupport;
        /// <summary>
        /// LED色ロック
        /// </summary>
        public LockSetting LedColorLockSetting = LockSetting.UnSupport;
    }
    /// <summary>
    /// セキュリティ設定クラス
    /// </summary>
    public class SecuritySetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // pinCode and oldPinCode are shared string references. Assigning either one in the
            // copy leaves the original unchanged.
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        ///  PINコード
        /// </summary>
        public string pinCode = "";
        /// <summary>
        ///  旧PINコード(入力用)
        /// </summary>
        public string oldPinCode="";
        /// <summary>
        ///  PINコード重要度ロック
        /// </summary>
        public LockSetting pinCodeLockSettng;
        /// <summary>
        ///  PIN認証重要度ロック
        /// </summary>
        public LockSetting authenticationLockSetting;
        /// <summary>
        ///  PIN認証実施設定
        /// </summary>
        public OnOffSetting supportPINAuthentication;
        /// <summary>
        ///  PIN認証契機
        /// </summary>
        public Timing pinAuthenticationTiming;
        /// <summary>
        ///  PIN認証許容回数
        /// </summary>
        public byte pinAuthenticationCount;
        /// <summary>
        ///  内蔵メモリ初期化設定
        /// </summary>
        public OnOffSetting enableUINUnlock;
        /// <summary>
        ///  デバイスの紛失ロック状態
        /// </summary>
        public LockSetting dataLossPreventionLockSetting;
        /// <summary>
        ///  読取専用機能設定
        /// </summary>
        public OnOffSetting enableReadOnlyMode;
    }
    /// <summary>
    /// ディクテーション設定
    /// </summary>
    public class DictationSetting:ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// DSSモード
        /// </summary>
        public DSSMode dssModeSetting;
        /// <summary>
        /// DSSモードロック設定
        /// </summary>
        public LockSetting dssModeLockSetting;
        /// <summary>
        /// 録音機能
        /// </summary>
        public RecFunction recordingModeSetting;
        /// <summary>
        /// 録音機能ロック設定
        /// </summary>
        public LockSetting recordingModeLockSetting;
        /// <summary>
        /// DL時の録音機能
        /// </summary>
        public DownloadSetting downloadFileSetting;
        /// <summary>
        /// DL時の録音機能ロック設定
        /// </summary>
        public LockSetting downloadFileLockSetting;
        /// <summary>
        /// 通信終了時
        /// </summary>
        public EndMode endModeSetting;
        /// <summary>
        /// 通信終了時ロック設定
        /// </summary>
        public LockSetting endModeLockSetting;
    }
    /// <summary>
    /// 業務（オーサ）一覧クラス
    /// </summary>
    public class WorkTypeList : ICloneable
    {
        /// <summary>
        /// 業務（オーサ）なしの番号
        /// </summary>
        public const ushort noActiveWorkTypeListNumber = 0xFFFF;
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // activeWorkTypeList starts at noActiveWorkTypeListNumber (0xFFFF), so a new list
            // reads as having no active work type. The memberwise copy keeps whatever value is
            // set.
            WorkTypeList data = (WorkTypeList)MemberwiseClone();
            if (workTypeNameList != null)
            {
                data.workTypeNameList = (string[])workTypeNameList.Clone();
            }
            if (barcodeOptionList != null)
            {
                data.barcodeOptionList = (BarcodeOption[])barcodeOptionList.Clone();
            }
            if (optionItemDataList != null)
            {
                // Cloning the array alone would leave the copy and the original sharing the same
                // OptionItemData objects. Each non-null entry is therefore cloned in turn, so the
                // copy's option arrays can change without touching the original. Null entries stay
                // null.
                data.optionItemDataList = (OptionItemData[])optionItemDataList.Clone();
                for (int i = 0; i < data.optionItemDataList.Length; i++)
                {
                    if (data.optionItemDataList[i] != null)
                    {
                        // Throws if one of this item's arrays has been set to null, since
                        // OptionItemData.Clone does not null-check them.
                        data.optionItemDataList[i] = (OptionItemData)data.optionItemDataList[i].Clone();
                    }
                }
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 使用業務（オーサ）選択の番号
        /// </summary>
        public ushort activeWorkTypeList = noActiveWorkTypeListNumber;
        /// <summary>
        /// 使用業務（オーサ）選択設定プロンプト設定
        /// </summary>
        public OnOffSetting promptSetting;
        /// <summary>
        /// 使用業務（オーサ）選択設定プロンプト設定ロック
        /// </summary>
        public LockSetting promptLockSetting;
        /// <summary>
        /// 最大業務（オーサ）数
        /// </summary>
        public ushort maxWorkTypeList;
        /// <summary>
        /// 最大業務（オーサ）数
        /// </summary>
        public ushort workTypeListEntry;
        /// <summary>
        /// アクティブ業務（オーサ）のみ設定変更ロック設定
        /// </summary>
        public LockSetting workTypeLockSetting;
        /// <summary>
        /// 複数業務（選択）名のリスト
        /// </summary>
        public string[] workTypeNameList;
        /// <summary>
        /// 業務（オーサ）ごとバーコード入力リスト
        /// </summary>
        public BarcodeOption[] barcodeOptionList;
        /// <summary>
        /// 業務（オーサ）単位オプションアイテムリスト
        /// </summary>
        public OptionItemData[] optionItemDataList;
    }
    /// <summary>
    /// オーサープロファイルリスト
    /// </summary>
    public class AuthorProfileList : ICloneable
    {
        /// <summary>
        /// 使用オーサープロファイルリスト選択の番号
        /// </summary>
        public const ushort noActiveAuthorProfileListNumber = 0xFFFF;
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // activeAuthorProfileList starts at noActiveAuthorProfileListNumber (0xFFFF).
            // authorIDList and priorityLevelList get their own arrays, and a null list stays null.
            AuthorProfileList data=(AuthorProfileList)MemberwiseClone();
            if (authorIDList != null)
            {
                data.authorIDList = (string[])authorIDList.Clone();
            }
            if (priorityLevelList != null)
            {
                data.priorityLevelList = (byte[])priorityLevelList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// 使用オーサープロファイルリスト
        /// </summary>
        public ushort activeAuthorProfileList = noActiveAuthorProfileListNumber;
        /// <summary>
        /// オーサープロファイル設定プロンプト
        /// </summary>
        public OnOffSetting promptSetting;
        /// <summary>
        /// オーサープロファイル設定プロンプトロック
        /// </summary>
        public LockSetting promptLockSetting;
        /// <summary>
        /// 最大オーサープロファイルリスト数
        /// </summary>
        public ushort numOfMaxAuthorProfileList;
        /// <summary>
        /// オーサープロファイルリスト数
        /// </summary>
        public ushort numOfAuthorProfileList;
        /// <summary>
        /// アクティブオーサープロファイルリスト設定ロック設定
        /// </summary>
        public LockSetting authorProfileLockSetting;

        /// <summary>
        /// オーサーIDのリスト
        /// </summary>
        public string[] authorIDList;
        /// <summary>
        /// 優先レベルのリスト
        /// </summary>
        public byte[] priorityLevelList;
    }

    /// <summary>
    /// フォルダプロパティリスト
    /// </summary>
    public class FolderPropertyList : ICloneable
    {
        /// <summary>
        /// 業務（オーサ）が割り当てられていない
        /// </summary>
        public const int noAssignedWorktype = -1;
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // All nine lists are cloned separately, and null lists stay null. assignedWorkTypeList
            // is int[], so it can hold noAssignedWorktype (-1). encryptionPasswardList gets its
            // own array, but its strings are shared.
            FolderPropertyList data=(FolderPropertyList)MemberwiseClone();
            if (folderNameList != null)
            {
                data.folderNameList = (string[])folderNameList.Clone();
            }
            if (folderPropertyList != null)
            {
                data.folderPropertyList = (EnableSetting[])folderPropertyList.Clone();
            }
            if (folderPropertyLockSettingList != null)
            {
                data.folderPropertyLockSettingList = (LockSetting[])folderPropertyLockSettingList.Clone();
            }
            if (assignedWorkTypeList != null)
            {
                data.assignedWorkTypeList = (int[])assignedWorkTypeList.Clone();
            }
            if (deleteLockFlgList != null)
            {
                data.deleteLockFlgList = (LockSetting[])deleteLockFlgList.Clone();
            }
            if (encryptionflgList != null)
            {
                data.encryptionflgList = (OnOffSetting[])encryptionflgList.Clone();
            }
            if (encryptionFormatList != null)
            {
                data.encryptionFormatList = (EncryptionFormat[])encryptionFormatList.Clone();
            }
            if (encryptionPasswardList != null)
            {
                data.encryptionPasswardList = (string[])encryptionPasswardList.Clone();
            }
            if (voiceRecognitionPropertyList != null)
            {
                data.voiceRecognitionPropertyList = ( VoiceRecognitionSetting[])voiceRecognitionPropertyList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// エントリー数
        /// </summary>
        public ushort numOfEntry;
        /// <summary>
        /// フォルダ設定のリスト
        /// </summary>
        public EnableSetting[] folderPropertyList;
        /// <summary>
        /// フォルダ設定のリストロックリスト
        /// </summary>
        public LockSetting[] folderPropertyLockSettingList;
        /// <summary>
        /// フォルダ名のリスト
        /// </summary>
        public string[] folderNameList;
        /// <summary>
        /// フォルダ毎の割当業務（オーサ）リスト
        /// </summary>
        public int[] assignedWorkTypeList;
        /// <summary>
        /// フォルダ削除ロックのリスト
        /// </summary>
        public LockSetting[] deleteLockFlgList;
        /// <summary>
        /// フォルダ暗号化設定のリスト
        /// </summary>
        public OnOffSetting[] encryptionflgList;
        /// <summary>
        /// フォルダ暗号化形式のリスト
        /// </summary>
        public EncryptionFormat[] encryptionFormatList;
        /// <summary>
        /// フォルダパスワードのリスト
        /// </summary>
        public string[] encryptionPasswardList;
        /// <summary>
        /// 音声認識設定のリスト
        /// </summary>
        public VoiceRecognitionSetting[] voiceRecognitionPropertyList;
    }
    /// <summary>
    /// ファンクションボタン設定クラス
    /// </summary>
    public class FunctionButtonSetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // buttonIDList and the four function lists each get their own array, so the per-mode
            // functions of the copy can change independently.
            FunctionButtonSetting data=(FunctionButtonSetting)MemberwiseClone();
            if (buttonIDList != null)
            {
                data.buttonIDList = (ButtonID[])buttonIDList.Clone();
            }
            if (functionAtNewModeList != null)
            {
                data.functionAtNewModeList = (FunctionID[])functionAtNewModeList.Clone();
            }
            if (functionAtPlayModeList != null)
            {
                data.functionAtPlayModeList = (FunctionID[])functionAtPlayModeList.Clone();
            }
            if (functionAtRecModeList != null)
            {
                data.functionAtRecModeList = (FunctionID[])functionAtRecModeList.Clone();
            }
            if (functionAtStopModeList != null)
            {
                data.functionAtStopModeList = (FunctionID[])functionAtStopModeList.Clone();
            }
            return data;
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// スライダスイッチタイプ設定
        /// </summary>
        public SliderType slideButtonTypeSetting;
        /// <summary>
        /// スライダスイッチタイプ設定ロック
        /// </summary>
        public LockSetting slideButtonTypeLockSetting;
        /// <summary>
        /// 録音ボタンモード設定
        /// </summary>
        public RecButtonMode recButtonModeSetting;
        /// <summary>
        /// 録音ボタンモード設定ロック
        /// </summary>
        public LockSetting recButtonModeLockSetting;
        /// <summary>
        /// 利用可能なファンクションの数
        /// </summary>
        public byte numOfFunctionButton;
        /// <summary>
        /// FunctionプロパティロックのLockSetting
        /// </summary>
        public LockSetting functionButtonListLockSetting;
        // 以下、テーブル系。使用ボタン数に依存する。
        // 以下のフィールドは、プロパティに変わって、現在のファンクションリストとして、
        // 配列であるもののそのサイズは、最大利用ボタン数である 
        /// <summary>
        /// ファンクションボタンリストに登録されたボタンの種類
        /// </summary>
        public ButtonID[] buttonIDList ;
        /// <summary>
        /// 「新規」モードにおける操作
        /// </summary>
        public FunctionID[] functionAtNewModeList ;
        /// <summary>
        /// 「停止」モードにおける操作
        /// </summary>
        public FunctionID[] functionAtStopModeList ;
        /// <summary>
        /// 「録音」モードにおける操作
        /// </summary>
        public FunctionID[] functionAtRecModeList ;
        /// <summary>
        /// 「再生」モードにおける操作
        /// </summary>
        public FunctionID[] functionAtPlayModeList ;
    }
    /// <summary>
    /// フットペダル設定クラス
    /// </summary>
    public class FootPedalSetting : ICloneable
    {
        /// <summary>
        /// コピーを返すメソッドどす
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // operationType starts at UnSupport. All other fields take their type's default value,
            // and the memberwise copy keeps them as set.
            return MemberwiseClone();
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public uint version;
        /// <summary>
        /// フットペダルモード設定
        /// </summary>
        public FunctionID footPedalModeSetting;
        /// <summary>
        /// フットペダルモード設定ロック
        /// </summary>
        public LockSetting footPedalModeLockSetting;
        /// <summary>
        /// FF動作
        /// </summary>
        public FunctionID functionAtFF;
        /// <summary>
        /// Listen動作
        /// </summary>
        public FunctionID functionAtListen;
        /// <summary>
        /// REW動作
        /// </summary>
        public FunctionID functionAtREW;
        /// <summary>
        /// TOPシーク動作
        /// </summary>
        public FunctionID functionAtTOP;
        /// <summary>
        /// フットスイッチ操作タイプ
        /// </summary>
        public FootSwitchOperationType operationType = FootSwitchOperationType.UnSupport;
    }
}
