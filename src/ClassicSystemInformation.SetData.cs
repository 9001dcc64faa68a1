/*
 * Copies caller-supplied alarm, timer-recording, music-playback and string-table settings onto the
 * device-side interface objects held by ClassicSystemInformation, and reports the outcome as a
 * bool. The alarm, timer and music setters check and write each array or value on its own. A bad
 * or throwing array marks the result false, but the remaining arrays are still written, so a false
 * return can leave the device partly updated. The five table setters instead hand their list,
 * count limit and per-entry rule to SetStringTableData. That method checks every entry before
 * writing anything, then writes the entry count followed by the entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;

using weltaro;

namespace DSS.DeviceOperation
{
    public partial class ClassicSystemInformation
    {
        /// <summary>アラーム再生ファイル名(拡張子を除く)の最大バイト数</summary>
        private const UInt32 ALARM_PLAY_FILE_NAME_MAX_LEN = 8;
        /// <summary>アラーム再生ファイル拡張子の最大バイト数</summary>
        private const UInt32 ALARM_PLAY_FILE_EXTENSION_MAX_LEN = 3;

        /// <summary>アラーム再生情報設定処理</summary>
        /// <param name="alarmInfo">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetAlarmPlaybackInfoData( AlarmPlaybackInfo alarmInfo )
        {
            // 戻り値用
            Boolean err = false;

            // NumOfMaxAlarmSetup
            UInt16 numOfAlarmSetup = this.alarmPlaybackInfoInterface.NumOfMaxAlarmSetup;

            // Loop counter shared by every array below. A UInt16 is wide enough because each array
            // is first checked to be no longer than numOfAlarmSetup, which is itself a UInt16.
            UInt16 i = 0;

            // AlarmEnable[]
            if( alarmInfo.enableList == null || alarmInfo.enableList.Length > numOfAlarmSetup )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // The try wraps the whole loop. The first exception leaves later slots of this
                // array unwritten, while slots already written keep their new values. err is set
                // and the method moves on to the next array instead of returning.
                try
                {
                    for( i = 0; i < alarmInfo.enableList.Length; i++ )
                    {
                        // Slot i on the device takes list position i, narrowed to byte and stored
                        // through the interface indexer.
                        this.alarmPlaybackInfoInterface[i] = (byte)alarmInfo.enableList[i];
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // AlarmSchedule[]
            if( alarmInfo.scheduleList == null || alarmInfo.scheduleList.Length > numOfAlarmSetup )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // Same rule as the enable list: a null or oversized schedule list is rejected
                // without touching the device, and that does not stop the lists that follow.
                try
                {
                    for( i = 0; i < alarmInfo.scheduleList.Length; i++ )
                    {
                        this.alarmPlaybackInfoInterface.set_AlarmSchedule( i, (byte)alarmInfo.scheduleList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // AlarmSetupDate[]
            if( alarmInfo.setupDateList == null || alarmInfo.setupDateList.Length > numOfAlarmSetup )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // Setup dates are passed as they are, with no cast, unlike the byte-narrowed
                // enable, schedule and kind values.
                try
                {
                    for( i = 0; i < alarmInfo.setupDateList.Length; i++ )
                    {
                        this.alarmPlaybackInfoInterface.set_AlarmSetupDate( i, alarmInfo.setupDateList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // AlarmVolume[]
            if( alarmInfo.volumeList == null || alarmInfo.volumeList.Length > numOfAlarmSetup )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // A list shorter than numOfAlarmSetup writes only its own slots; for example, with
                // a limit of 4 and three volumes, slot 3 keeps whatever the device already held.
                try
                {
                    for( i = 0; i < alarmInfo.volumeList.Length; i++ )
                    {
                        this.alarmPlaybackInfoInterface.set_AlarmVolume( i, alarmInfo.volumeList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // AlarmKindOfSound[]
            if( alarmInfo.kindList == null || alarmInfo.kindList.Length > numOfAlarmSetup )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // Sound kinds are narrowed to byte before being written.
                try
                {
                    for( i = 0; i < alarmInfo.kindList.Length; i++ )
                    {
                        this.alarmPlaybackInfoInterface.set_AlarmKindOfSound( i, (byte)alarmInfo.kindList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // AlarmPlayFolderNo[]
            if( alarmInfo.playFolderList == null || alarmInfo.playFolderList.Length > numOfAlarmSetup )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // Folder numbers are narrowed to ushort, a wider field than the byte-sized
                // settings above.
                try
                {
                    for( i = 0; i < alarmInfo.playFolderList.Length; i++ )
                    {
                        this.alarmPlaybackInfoInterface.set_AlarmPlayFolderNo( i, (ushort)alarmInfo.playFolderList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // AlarmPlayFileName[] / AlarmPlayFileExtension[]
            if( alarmInfo.playFileNameList == null || alarmInfo.playFileNameList.Length > numOfAlarmSetup )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // Unlike the arrays above, this loop keeps its try inside the loop. One bad name
                // only skips or fails its own slot, and the loop continues with the next entry.
                for( i = 0; i < alarmInfo.playFileNameList.Length; i++ )
                {
                    String fileNameFull = alarmInfo.playFileNameList[i];
                    // A null entry flags an error and leaves both the name and the extension of
                    // this slot untouched.
                    if( fileNameFull == null )
                    {
                        // チェック不正
                        err = true;
                        continue;
                    }
                    // Surrounding white space is dropped before splitting, so "  A.WAV " is
                    // handled as "A.WAV".
                    fileNameFull = fileNameFull.Trim();

                    // An entry that is empty after trimming keeps both parts empty. The slot is
                    // then written with an empty name and an empty extension.
                    String fileName = String.Empty;
                    String extension = String.Empty;
                    if( !String.IsNullOrEmpty( fileNameFull ) )
                    {
                        // ファイル名と拡張子に分割(取得時は「ファイル名.拡張子」で返す)
                        Int32 pos = fileNameFull.LastIndexOf( '.' );
                        // The last dot splits the name from the extension. pos <= 0 rejects
                        // entries with no dot (pos -1) or a leading dot, as in ".WAV" (pos 0). pos
                        // >= Length - 1 rejects a trailing dot, as in "REC." (pos 3, length 4).
                        // For "A.B.WAV", pos is 3, giving name "A.B" and extension "WAV".
                        if( pos <= 0 || pos >= fileNameFull.Length - 1 )
                        {
                            // チェック不正
                            err = true;
                            continue;
                        }
                        // The name and extension parts go through GetSpecifyLengthString with
                        // ALARM_PLAY_FILE_NAME_MAX_LEN (8) and ALARM_PLAY_FILE_EXTENSION_MAX_LEN
                        // (3) respectively.
                        fileName = GetSpecifyLengthString( fileNameFull.Substring( 0, pos ), ALARM_PLAY_FILE_NAME_MAX_LEN );
                        extension = GetSpecifyLengthString( fileNameFull.Substring( pos + 1 ), ALARM_PLAY_FILE_EXTENSION_MAX_LEN );
                    }

                    // The name is written before the extension. If setting the name throws, the
                    // extension for this slot is not written.
                    try
                    {
                        // AlarmPlayFileName[]
                        this.alarmPlaybackInfoInterface.set_AlarmPlayFileName( i, fileName );
                        // AlarmPlayFileExtension[]
                        this.alarmPlaybackInfoInterface.set_AlarmPlayFileExtension( i, extension );
                    }
                    catch( Exception )
                    {
                        err = true;
                    }
                }
            }

            // 戻り値判定
            if( err )
            {
                // False means at least one array or entry was rejected or threw; writes that
                // already succeeded are not rolled back.
                return false;
            }
            return true;
        }

        /// <summary>タイマー録音情報設定処理</summary>
        /// <param name="timerRecord">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetTimerRecordingInfoData( TimerRecordingInfo timerRecord )
        {
            // 戻り値用
            Boolean err = false;

            // NumOfMaxTimerRecSetup
            UInt16 maxTimer = this.timerRecordingInfoInterface.NumOfMaxTimerRecSetup;

            // Loop counter reused by every array. It needs no initial value because each for
            // statement assigns it.
            ushort i;

            // TimerRecEnable[]
            if( timerRecord.enableList == null || timerRecord.enableList.Length > maxTimer )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // Each timer array follows the alarm pattern. Its size is checked against
                // maxTimer, it is written from slot 0, and a throw ends only this array's loop.
                try
                {
                    for( i = 0; i < timerRecord.enableList.Length; i++ )
                    {
                        // Enable flags are narrowed to byte and go through the interface indexer.
                        this.timerRecordingInfoInterface[i] = (byte)timerRecord.enableList[i];
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // TimerRecSchedule[]
            if( timerRecord.timerScheduleList == null || timerRecord.timerScheduleList.Length > maxTimer )
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    for( i = 0; i < timerRecord.timerScheduleList.Length; i++ )
                    {
                        this.timerRecordingInfoInterface.set_TimerSchedule( i, (byte)timerRecord.timerScheduleList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // RecordStartTime[]
            if( timerRecord.startTimeList == null || timerRecord.startTimeList.Length > maxTimer )
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    for( i = 0; i < timerRecord.startTimeList.Length; i++ )
                    {
                        // Start and stop times are passed with no cast. The start and stop arrays
                        // are checked separately, so lists of different lengths are accepted as
                        // long as each fits within maxTimer.
                        this.timerRecordingInfoInterface.set_RecordStartTime( i, timerRecord.startTimeList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // RecordStopTime[]
            if( timerRecord.stopTimeList == null || timerRecord.stopTimeList.Length > maxTimer )
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    for( i = 0; i < timerRecord.stopTimeList.Length; i++ )
                    {
                        this.timerRecordingInfoInterface.set_RecordStopTime( i, timerRecord.stopTimeList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // RecordMode[]
            if( timerRecord.recordModeList == null || timerRecord.recordModeList.Length > maxTimer )
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    for( i = 0; i < timerRecord.recordModeList.Length; i++ )
                    {
                        // Record mode and sensitivity are narrowed to byte; the folder numbers
                        // below are narrowed to ushort.
                        this.timerRecordingInfoInterface.set_RecordMode( i, (byte)timerRecord.recordModeList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // RecordSensitivity[]
            if( timerRecord.recSensitivityList == null || timerRecord.recSensitivityList.Length > maxTimer )
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    for( i = 0; i < timerRecord.recSensitivityList.Length; i++ )
                    {
                        this.timerRecordingInfoInterface.set_RecordSensitivity( i, (byte)timerRecord.recSensitivityList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // TimerRecFolderNo[]
            if( timerRecord.folderNoList == null || timerRecord.folderNoList.Length > maxTimer )
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    for( i = 0; i < timerRecord.folderNoList.Length; i++ )
                    {
                        this.timerRecordingInfoInterface.set_TimerRecFolderNo( i, (ushort)timerRecord.folderNoList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // 戻り値判定
            if( err )
            {
                // Any rejected or throwing array leads here; arrays that were written stay
                // written.
                return false;
            }
            return true;
        }

        /// <summary>音楽再生情報設定処理</summary>
        /// <param name = "musicPlayback ">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetMusicPlaybackInfoData( MusicPlaybackInfo musicPlayback )
        {
            // 戻り値用
            Boolean err = false;

            // PlayMode
            try
            {
                // The play mode is stored as a ushort.
                if( musicPlayback.musicPlayMode == PlayMode.UnSupport )
                {
                    this.musicPlaybackInfoInterface.PlayMode = (ushort)PlayMode.UnSupport;
                }
                else
                {
                    this.musicPlaybackInfoInterface.PlayMode = (ushort)musicPlayback.musicPlayMode;
                }
            }
            catch( Exception )
            {
                err = true;
            }

            // RandomMode
            try
            {
                // Each single-value setting has its own try, so a failure in one still lets the
                // following settings be written.
                this.musicPlaybackInfoInterface.RandomMode = (byte)musicPlayback.randomMode;
            }
            catch( Exception )
            {
                err = true;
            }

            // EqualizerMode
            try
            {
                this.musicPlaybackInfoInterface.EqualizerMode = (byte)musicPlayback.equalizerMode;
            }
            catch( Exception )
            {
                err = true;
            }

            // EqualizerSetting
            // IOLDMMusicPlaybackInfo2で、このプロパティはパシーブアクセスを取っていますが
            // SDKからはインデックスを取る必要があるようです
            if( musicPlayback.equalizerSettingList == null )
            {
                // チェック不正
                err = true;
            }
            else
            {
                // The equalizer list is checked only for null, with no upper bound. Its length
                // alone decides how many indexed slots, starting at 0, are written.
                try
                {
                    for( int i = 0; i < musicPlayback.equalizerSettingList.Length; i++ )
                    {
                        // The int loop index is cast to uint for the indexer the interface
                        // exposes.
                        this.musicPlaybackInfoInterface[(uint)i] = musicPlayback.equalizerSettingList[i];
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // WowParameter[]
            if( musicPlayback.wowParamList == null )
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    // Wow parameters follow the same rule: any length is accepted, writing starts
                    // at index 0, and each value is narrowed to byte.
                    for( int i = 0; i < musicPlayback.wowParamList.Length; i++ )
                    {
                        this.musicPlaybackInfoInterface.set_WowParameter( (uint)i, (byte)musicPlayback.wowParamList[i] );
                    }
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // EuphonySetting
            try
            {
                // The Euphony setting is narrowed to byte.
                this.musicPlaybackInfoInterface.EuphonySetting = (byte)musicPlayback.euphony;
            }
            catch( Exception )
            {
                err = true;
            }

            // 戻り値判定
            if( err )
            {
                // False if the equalizer or wow list was null, or if any single write threw.
                return false;
            }
            return true;
        }

        /// <summary>コメントテーブル情報設定処理</summary>
        /// <param name="commentTable">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetCommentTableInfoData( CommentTableInfo commentTable )
        {
            // CommentSize
            UInt16 commentSize = this.commentTableInfoInterface.CommentSize;

            // The entry limit is NumOfMaxCommentList. Each comment must be non-null and fit in
            // CommentSize bytes of Encoding.Default, so a character that encodes to two bytes uses
            // two of the limit. For example, with CommentSize 4, "ABCD" passes and "ABCDE" fails.
            return SetStringTableData( commentTable.commentList, this.commentTableInfoInterface.NumOfMaxCommentList,
                entry => entry != null && Encoding.Default.GetBytes( entry ).Length <= commentSize,
                count => this.commentTableInfoInterface.NumOfCommentEntry = count,
                ( i, entry ) => this.commentTableInfoInterface[i] = entry );
        }

        /// <summary>フォルダテンプレートテーブル情報設定処理</summary>
        /// <param name="folderTable">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetFolderTableInfoData( FolderTableInfo folderTable )
        {
            // FolderNameSize
            UInt16 folderNameSize = this.folderTableInfoInterface.FolderNameSize;

            // Folder name templates use the same non-null and byte-length test, limited by
            // FolderNameSize and NumOfMaxFolderNameTemplate.
            return SetStringTableData( folderTable.folderTemplateList, this.folderTableInfoInterface.NumOfMaxFolderNameTemplate,
                entry => entry != null && Encoding.Default.GetBytes( entry ).Length <= folderNameSize,
                count => this.folderTableInfoInterface.NumOfFolderTemplateEntry = count,
                ( i, entry ) => this.folderTableInfoInterface[i] = entry );
        }

        /// <summary>オーサーIDテーブル情報設定処理</summary>
        /// <param name="authorIDInfo">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetAuthorIDTableData( AuthorIDTable authorIDInfo )
        {
            // AuthorIDSize
            UInt16 authorIDSize = this.authorIDTableInterface.AuthorIDSize;

            // Author IDs are validated by Device.CheckAuthorID with AuthorIDSize, not by the
            // inline null and byte-length test the other tables use.
            return SetStringTableData( authorIDInfo.authorIDList, this.authorIDTableInterface.NumOfMaxAuthorID,
                entry => Device.CheckAuthorID( entry, authorIDSize ),
                count => this.authorIDTableInterface.NumOfAuthorEntry = count,
                ( i, entry ) => this.authorIDTableInterface[i] = entry );
        }

        /// <summary>ワークタイプIDテーブル情報設定処理</summary>
        /// <param name="workTypeIDInfo">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetWorkTypeIDTableData( WorkTypeIDTable workTypeIDInfo )
        {
            // WorktypeIDSize
            UInt16 workTypeIDSize = this.worktypeIDTableInterface.WorkTypeIDSize;

            // Worktype IDs are limited to NumOfMaxWorktypeID entries of at most WorkTypeIDSize
            // bytes each.
            return SetStringTableData( workTypeIDInfo.workTypeIDList, this.worktypeIDTableInterface.NumOfMaxWorktypeID,
                entry => entry != null && Encoding.Default.GetBytes( entry ).Length <= workTypeIDSize,
                count => this.worktypeIDTableInterface.NumOfWorktypeIDEntry = count,
                ( i, entry ) => this.worktypeIDTableInterface[i] = entry );
        }

        /// <summary>オプションアイテムIDテーブル情報設定処理</summary>
        /// <param name="optionItemInfo">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetOptionItemIDTableData( OptionItemIDTable optionItemInfo )
        {
            // OptionItemIDSize
            UInt16 optionItemSize = this.optionItemIDTableInterface.OptionItemIDSize;

            // Option item IDs are limited to NumOfMaxOptionItemID entries of at most
            // OptionItemIDSize bytes each.
            return SetStringTableData( optionItemInfo.optionItemIDList, this.optionItemIDTableInterface.NumOfMaxOptionItemID,
                entry => entry != null && Encoding.Default.GetBytes( entry ).Length <= optionItemSize,
                count => this.optionItemIDTableInterface.NumOfOptionItemEntry = count,
                ( i, entry ) => this.optionItemIDTableInterface[i] = entry );
        }

        /// <summary>文字列テーブル設定処理（エントリ数とエントリを書き込む）</summary>
        /// <param name="list">設定するエントリ</param>
        /// <param name="maxCount">最大エントリ数</param>
        /// <param name="isValidEntry">エントリのチェック</param>
        /// <param name="setCount">エントリ数の書き込み</param>
        /// <param name="setEntry">エントリの書き込み</param>
        /// <returns>処理結果</returns>
        private static bool SetStringTableData( string[] list, UInt16 maxCount, Func<string, bool> isValidEntry,
            Action<ushort> setCount, Action<ushort, string> setEntry )
        {
            // エントリのチェック（不正なら何も書かない）
            if( list == null || list.Length > maxCount || Array.Exists( list, entry => !isValidEntry( entry ) ) )
            {
                // A null list, a list longer than maxCount, or any single invalid entry returns
                // false before anything is written, so the device table is left as it was.
                // Array.Exists stops at the first invalid entry.
                return false;
            }

            // 戻り値用
            Boolean err = false;

            // エントリ数
            try
            {
                // The cast cannot lose value because list.Length was just checked to be at most
                // maxCount. An empty list writes a count of 0, writes no entries and returns true.
                setCount( (ushort)list.Length );
            }
            catch( Exception )
            {
                // A failed count write does not stop the entries from being written.
                err = true;
            }

            // エントリ[]
            try
            {
                // A single try surrounds the loop, so the first entry that throws ends it and
                // later entries stay unwritten.
                for( UInt16 i = 0; i < list.Length; i++ )
                {
                    setEntry( i, list[i] );
                }
            }
            catch( Exception )
            {
                err = true;
            }

            // True only when both the count write and every entry write completed.
            return !err;
        }
    }
}
