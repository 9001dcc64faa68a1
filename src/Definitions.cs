/*
 * Defines the value sets used to talk to recording devices: error codes, setting values, button
 * and notification codes, capability masks, and three COM interfaces that list audio, microphone
 * and speaker devices. Most setting enums hold one value each and reserve 250 as UnSupport, well
 * above their small normal range. Most Support* enums hold bit masks, and several place each
 * option at bit 1 << (the matching setting value), so a mask reported by a device can be tested
 * against a chosen setting. The interface methods hand back their Int32 results unchanged through
 * PreserveSig; where such a value is a status code, compare it to APErrorCode after casting to
 * uint. APErrorCode and the three interfaces have no access modifier, so they are internal to the
 * assembly, while every other type here is public.
 */
using System;
using System.Runtime.InteropServices;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// エラーコード
    /// </summary>
    enum APErrorCode : uint
    {
        /// <summary>正常終了</summary>
        S_OK = 0x00000000,
        /// <summary>特異的成功</summary>
        S_FALSE = 0x00000001,
        /// <summary>ブロック中のオペレーションに対してIDL CancelCallメソッドが呼び出されたため、処理が中止されました。</summary>
        E_ABORT = 0x80004004,
        /// <summary>指定機能への呼び出し側のアクセス権が拒否されたためのエラー</summary>
        E_ACCESSDENIED = 0x80070005,
        /// <summary>特異的な失敗、では置き換えられた、IErrorInfo、どちらかのインターフェイスを実装するオブジェクト</summary>
        E_FAIL = 0x80004005,
        /// <summary>無効なハンドルです。</summary>
        E_HANDLE = 0x80070006,
        /// <summary>1つまたは複数の引数が無効でした</summary>
        E_INVALIDARG = 0x80070057,
        /// <summary>インターフェイスがサポートされていない</summary>
        E_NOINTERFACE = 0x80004002,
        /// <summary>メソッド実装されていない</summary>
        E_NOTIMPL = 0x80004001,
        /// <summary>メモリ不足</summary>
        E_OUTOFMEMORY = 0x8007000E,
        /// <summary>遅延を実行</summary>
        E_PENDING = 0x8000000A,
        /// <summary>無効が指の呼び出し</summary>
        E_POINTER = 0x80004003,
        /// <summary>予期しないエラー</summary>
        E_UNEXPECTED = 0x8000FFFF,
        /// <summary>無効なパスワード</summary>
        AP_E_INVALID_PASSWORD = 0xA00D0001,
        /// <summary>該当するファイルが存在しません</summary>
        AP_E_FILE_NOT_SUPPORT = 0xA00D0002,
        /// <summary>ファイルが開かれていません</summary>
        AP_E_FILE_NOTOPEN = 0xA00D0003,
        /// <summary>別のファイルが既にオープンされています。</summary>
        AP_E_FILE_OPENING = 0xA00D0004,
        /// <summary>該当するHIDデバイスが見つかりません。</summary>
        AP_E_DEVICE_NOTFOUND = 0xA00D0005,
        /// <summary>ファイルがない場合に呼ばれました。</summary>
        AP_E_NOT_SELECTION = 0xA00D0006,
        /// <summary>DSSファイルでない場合に呼ばれました。</summary>
        AP_E_NOT_DSSFILE = 0xA00D0007,
        /// <summary>ＤＳＳファイルではなく、暗号化処理できない場合に暗号を呼ばれました。</summary>
        AP_E_NOT_ENCRYPTED = 0xA00D0008,
        /// <summary>公開鍵で暗号化処理で処理が失敗した場合</summary>
        AP_E_TIMEOUT = 0xA00D0009,
        /// <summary>処理中</summary>
        AP_E_PROCESSING = 0xA00D0010,
        /// <summary>実行時メモリリソース不足</summary>
        AP_E_SIZE_EXCEED = 0xA00D0011,
    };

    /// <summary>
    /// 警告音種類
    /// </summary>
    public enum AlarmSoundKind
    {
        /// <summary>警告音1</summary>
        Sound1 = 0,
        /// <summary>警告音2</summary>
        Sound2 = 1,
        /// <summary>警告音3</summary>
        Sound3 = 2,
    };

    /// <summary>
    /// 感度値種類定義
    /// </summary>
    public enum AudioRecSense
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>ディクテーション</summary>
        Dictation = 0,
        /// <summary>会議</summary>
        Conference = 1,
        /// <summary>可変へ移行</summary>
        Variable = 2,
        /// <summary>音声認識/クローズトークモードへ移行</summary>
        VoiceRecognitionOrCloseTalk = 3,
    };

    /// <summary>
    /// データ取得オプション定義
    /// </summary>
    public enum BarcodeOption
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>All </summary>
        All = 0,
        /// <summary>Individual</summary>
        Individual = 1,
    };

    /// <summary>
    /// ビープイベント種類
    /// </summary>
    public enum BeepEventType
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>エラー通知ビープ</summary>
        Error = (int)SupportBeepEvent.Error,
        /// <summary>予告終了音</summary>
        PreEnd = (int)SupportBeepEvent.PreEnd,
        /// <summary>キー操作(ボタン操作)音</summary>
        ButtonOperation = (int)SupportBeepEvent.ButtonOperation,
        /// <summary>設定時間経過通知音</summary>
        TimeNotification = (int)SupportBeepEvent.TimeNotification,
        /// <summary>その他通知音</summary>
        Notification = (int)SupportBeepEvent.Notification,
        /// <summary>録音開始・停止音（DirectrecⅡ専用)</summary>
        RecordingStartStop = 0x0020,
    };

    /// <summary>
    /// ビープ音設定値
    /// </summary>
    public enum BeepSoundSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>OFF</summary>
        Off = 0x00,
        /// <summary>音量Volume1</summary>
        Volume1 = 0x01,
        /// <summary>音量Volume2</summary>
        Volume2 = 0x02,
        /// <summary>音量Volume3</summary>
        Volume3 = 0x03,
    };

    /// <summary>
    /// ボタンIDの種類定義
    /// </summary>
    public enum ButtonID
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>ストップ</summary>
        Stop = 1,
        /// <summary>プレイ</summary>
        Play = 2,
        /// <summary>巻戻し</summary>
        Rew = 3,
        /// <summary>早送り</summary>
        FF = 4,
        /// <summary>録音</summary>
        Rec = 5,
        /// <summary>消去</summary>
        Erase = 6,
        /// <summary>インデックス</summary>
        Index = 7,
        /// <summary>メニュー</summary>
        Memu = 8,
        /// <summary>フォルダー</summary>
        Folder = 9,
        /// <summary>表示</summary>
        Display = 10,
        /// <summary>新規</summary>
        New = 11,
        /// <summary>Rev</summary>
        Rev = 12,
        /// <summary>音量大</summary>
        VolumeDown = 13,
        /// <summary>音量小</summary>
        VolumeUp = 14,
        /// <summary>A(カスタムA)</summary>
        CustomA = 15,
        /// <summary>B(カスタムB)</summary>
        CustomB = 16,
        /// <summary>フットスイッチ右(F-R)</summary>
        FootSwitchR = 17,
        /// <summary>フットスイッチ中(F-C)</summary>
        FootSwitchC = 18,
        /// <summary>フットスイッチ左(F-L)</summary>
        FootSwitchL = 19,
        /// <summary>カスタムC</summary>
        CustomC = 20,
        /// <summary>マウスクリック(ON/OFF)左</summary>
        MouseL = 21,
        /// <summary>マウスクリック(ON/OFF)右</summary>
        MouseR = 22,
        /// <summary>カスタムD</summary>
        CustomD = 23,
        /// <summary>カスタムE</summary>
        CustomE = 24,
        /// <summary>挿入</summary>
        Insert = 25,
    };

    /// <summary>
    /// ButtonNotifyボタン種別
    /// </summary>
    public enum ButtonNotifyButtonKind
    {
        /// <summary>(0x05F4)</summary>
        StatusNotify = 0x05F4,
        /// <summary>(0x05F7)</summary>
        ButtonMessageBase = 0x05F7,
        /// <summary>(0x05F8)ストップ</summary>
        ButtonStop = 0x05F8,
        /// <summary>(0x05F9)再生</summary>
        ButtonPlay = 0x05F9,
        /// <summary>(0x05FA)巻戻し</summary>
        ButtonRew = 0x05FA,
        /// <summary>(0x05FB)早送り</summary>
        ButtonFF = 0x05FB,
        /// <summary>(0x05FC)録音</summary>
        ButtonRec = 0x05FC,
        /// <summary>(0x05FD)消去</summary>
        ButtonErase = 0x05FD,
        /// <summary>(0x05FE)インデックス</summary>
        ButtonIndex = 0x05FE,
        /// <summary>(0x05FF)Memu</summary>
        ButtonMenu = 0x05FF,
        /// <summary>(0x0600)フォルダー</summary>
        ButtonFolder = 0x0600,
        /// <summary>(0x0601)表示</summary>
        ButtonDisplay = 0x0601,
        /// <summary>(0x0602)新規</summary>
        ButtonNew = 0x0602,
        /// <summary>(0x0603)Rev</summary>
        ButtonRev = 0x0603,
        /// <summary>(0x0604)音量大</summary>
        ButtonVolumeDown = 0x0604,
        /// <summary>(0x0605)音量小</summary>
        ButtonVolumeUp = 0x0605,
        /// <summary>(0x0606)FuncA</summary>
        ButtonFuncA = 0x0606,
        /// <summary>(0x0607)FuncB</summary>
        ButtonFuncB = 0x0607,
        /// <summary>(0x0608)フットスイッチ右</summary>
        ButtonFootSwitchRew = 0x0608,
        /// <summary>(0x0609)フットスイッチ中</summary>
        ButtonFootSwitchListen = 0x0609,
        /// <summary>(0x060A)フットスイッチ左</summary>
        ButtonFootSwitchFF = 0x060A,
        /// <summary>(0x060B)FuncC</summary>
        ButtonFuncC = 0x060B,
        /// <summary>(0x060C)優先</summary>
        ButtonPriority = 0x060C,
        /// <summary>(0x060D)挿入</summary>
        ButtonInsert = 0x060D,
        /// <summary>(0x060E)マウスクリック(ON/OFF)左</summary>
        ButtonMouseL = 0x060E,
        /// <summary>(0x060F)マウスクリック(ON/OFF)右</summary>
        ButtonMouseR = 0x060F,
        /// <summary>(0x0610)マウスホイール(回転)</summary>
        ButtonMouseW = 0x0610,
        /// <summary>(0x0611)アプリケーションキー(APP)</summary>
        ButtonApplication = 0x0611,
        /// <summary>(0x0612)FuncD</summary>
        ButtonFuncD = 0x0612,
        /// <summary>(0x0613)FuncE</summary>
        ButtonFuncE = 0x0613,
        /// <summary>(0x0614)バーコード読み取りボタン</summary>
        ButtonBarcode = 0x0614,
        /// <summary>(0x0615)ミュート</summary>
        ButtonMute = 0x0615,
        /// <summary>(0x0616)フットスイッチ上</summary>
        ButtonFootSwitchTop = 0x0616,
    };

    /// <summary>
    /// ボタン通知が来たときのイベント
    /// </summary>
    public enum ButtonNotifyEventKind
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>NONE</summary>
        None = 0x00,
        /// <summary>押したとき</summary>
        PushButton = 0x01,
        /// <summary>離したとき</summary>
        ReleaseButton = 0x02,
        /// <summary>True:押したとき</summary>
        StartNotify = 0x01,
        /// <summary>False:離したとき</summary>
        EndNotify = 0x00,
    }

    /// <summary>
    /// ボタン種類
    /// </summary>
    public enum ButtonType
    {
        /// <summary>
        /// UnKnown is 250, the same sentinel other enums here call UnSupport, far above the two
        /// real types 0 and 1, so a switch that handles only ButtonType and SliderType falls
        /// through for it. default(ButtonType) is ButtonType (0), not UnKnown, so an uninitialised
        /// field looks like a real button.
        /// </summary>
        UnKnown = 250,
        /// <summary>ボタン</summary>
        ButtonType = 0x00,
        /// <summary>スライダー</summary>
        SliderType = 0x01,
    };

    /// <summary>
    /// カードの種類
    /// </summary>
    public enum CardStatus
    {
        /// <summary>
        /// CardStatus values are separate bits and combine: a card that is present and
        /// write-protected reads as 0x0003. The enum has no [Flags] attribute, so ToString() on
        /// that combined value prints "3" instead of member names; test each bit with &amp; rather
        /// than comparing the whole value with ==.
        /// </summary>
        IsCard = 0x0001,
        /// <summary>
        /// IsProtect is bit 1 (0x0002); a status of 0x0002 alone has IsProtect set and IsCard
        /// clear, and nothing in this enum rules that out, so a protection check that also needs a
        /// card present must test IsCard separately.
        /// </summary>
        IsProtect = 0x0002,
    };

    /// <summary>
    /// 国コード
    /// </summary>
    public enum Country
    {
        /// <summary>日本</summary>
        Japan = 0x00,
        /// <summary>米国・EU</summary>
        UsEu = 0x01,
        /// <summary>米国</summary>
        Us = 0x02,
        /// <summary>欧州</summary>
        Eu = 0x03,
    };

    /// <summary>
    /// DSSフォーマットモードの値
    /// </summary>
    public enum DSSMode
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>Classic DSS形式</summary>
        ClassicDss = 0x00,
        /// <summary>DSS Pro形式</summary>
        DssPro = 0x01,
    };

    /// <summary>
    /// DVM設定値
    /// </summary>
    public enum DVMSetting : int
    {
        /// <summary>
        /// DVMSetting has no UnSupport member, unlike most setting enums here, so every stored
        /// value is expected to be 0, 1 or 2. Off is 0, which is also default(DVMSetting), so an
        /// unset field reads as Off.
        /// </summary>
        Off = 0,
        /// <summary>
        /// Low (1) and High (2) are ordered levels, not bits: Low | High is 3, which names no
        /// member, so compare these with == or by order instead of masking them.
        /// </summary>
        Low = 1,
        /// <summary>
        /// High is the top level; Enum.IsDefined(typeof(DVMSetting), 3) returns false, which gives
        /// a quick range check before a raw device value is cast into this type.
        /// </summary>
        High = 2,
    };

    /// <summary>
    /// 日付入力方法設定値
    /// </summary>
    public enum DateFormat
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>年月日</summary>
        ymd = 0x00,
        /// <summary>月日年</summary>
        mdy = 0x01,
        /// <summary>日月年</summary>
        dmy = 0x02,
    };

    /// <summary>
    /// デバイスマネージャのデバイスモード（COLDMDevice.Mode）
    /// </summary>
    public enum DeviceMode : uint
    {
        /// <summary>マスストレージ</summary>
        COLDeviceMSC = 0x01,
        /// <summary>PTP/MTP</summary>
        COLDevicePTPMTP = 0x05,
    }

    /// <summary>
    /// Device is 0 while Storage, Hid, Audio and Unknown are single bits (0x01, 0x02, 0x04, 0x10),
    /// so a combined kind such as Storage | Audio (0x05) can be tested bit by bit. Device cannot be
    /// tested that way, because x &amp; Device is always 0; compare it with == instead. Bit 0x08 is
    /// not assigned, and with no [Flags] attribute ToString prints a number for any combination.
    /// </summary>
    public enum DeviceObjectKind
    {
        /// <summary>デバイス</summary>
        Device = 0x00,
        /// <summary>ストレージ</summary>
        Storage = 0x01,
        /// <summary>HIDアプリ通信</summary>
        Hid = 0x02,
        /// <summary>オーディオ</summary>
        Audio = 0x04,
        /// <summary>その他(現在未使用)</summary>
        Unknown = 0x10,
    }

    /// <summary>
    /// 機器設定変更通知 Audio制御（項目コード）
    /// </summary>
    public enum DeviceSettingChangeAudioControlItem : UInt16
    {
        /// <summary>LEDモード情報(ホスト確認= Device/PC制御= Command）</summary>
        LedMode = 0x0001,
        /// <summary>LED状態情報</summary>
        LedStatus = 0x0002,
        /// <summary>マイク感度値</summary>
        MicSense = 0x000D,
    }

    /// <summary>
    /// 機器設定変更通知 DVR（項目コード）
    /// </summary>
    public enum DeviceSettingChangeDVRItem : UInt16
    {
        /// <summary>ユーザーID</summary>
        UserID = 0x0001,
        /// <summary>フォルダー名</summary>
        FolderName = 0x0002,
        /// <summary>機器日時</summary>
        DateTime = 0x0003,
        /// <summary>デバイス基本情報</summary>
        DeviceInfo = 0x0100,
        /// <summary>レコーダコア情報テーブル</summary>
        RecorderCoreInfo = 0x0101,
        /// <summary>ディスプレイ&音楽再生情報テーブル</summary>
        DisplaySupportInfo = 0x0102,
        /// <summary>再生モード表示制御情報テーブル</summary>
        PlaybackSupportInfo = 0x0103,
        /// <summary>録音モード表示制御情報テーブル</summary>
        RecordSupportInfo = 0x0104,
        /// <summary>音声案内情報テーブル</summary>
        RecordVoiceGuidance = 0x0105,
        /// <summary>アイコン情報テーブル</summary>
        RecordIconData = 0x0106,
        /// <summary>一般メニュー情報</summary>
        GeneralMenuInfo = 0x0201,
        /// <summary>タイマーメモ再生情報</summary>
        AlarmPlayBackInfo = 0x0202,
        /// <summary>音声案内情報</summary>
        VoiceGuidanceInfo = 0x0203,
        /// <summary>音声再生情報</summary>
        VoicePlaybackInfo = 0x0204,
        /// <summary>音声録音情報</summary>
        VoiceRecordInfo = 0x0205,
        /// <summary>音声ディスプレイ情報</summary>
        VoiceDisplayInfo = 0x0206,
        /// <summary>タイマー録音情報</summary>
        TimerRecordingInfo = 0x0207,
        /// <summary>音楽再生情報</summary>
        MusicPlaybackInfo = 0x0208,
        /// <summary>音楽ディスプレイ情報</summary>
        MusicDisplayInfo = 0x0209,
        /// <summary>コメントテーブル情報</summary>
        CommentTableInfo = 0x020A,
        /// <summary>フォルダテーブル情報</summary>
        FolderTableInfo = 0x020B,
        /// <summary>ジョブデータベース情報</summary>
        JobDatabaseInfo = 0x020C,
        /// <summary>作成者ID</summary>
        AuthorIDTable = 0x020D,
        /// <summary>業務区分ID</summary>
        WorkTypeIDTable = 0x020E,
        /// <summary>拡張オプション情報</summary>
        OptionIDTable = 0x020F,
        /// <summary>基本設定設定（一般）</summary>
        BasicGeneralSetting = 0x0301,
        /// <summary>基本設定設定（再生）</summary>
        BasicPlaybackSetting = 0x0302,
        /// <summary>基本設定設定（録音）</summary>
        BasicRecordingSetting = 0x0303,
        /// <summary>基本設定設定（表示）</summary>
        BasicDisplaySetting = 0x0304,
        /// <summary>詳細設定設定（一般）</summary>
        AdvancedGeneralSetting = 0x0305,
        /// <summary>セキュリティー設定設定</summary>
        SecuritySetting = 0x0306,
        /// <summary>口述機能設定</summary>
        DictationSetting = 0x0307,
        /// <summary>ジョブデータリスト</summary>
        JobDataList = 0x0308,
        /// <summary>作成者プロフィールリスト</summary>
        AuthorProfileList = 0x0309,
        /// <summary>フォルダプロパティリスト</summary>
        FolderPropertyList = 0x030A,
        /// <summary>ファンクションボタン設定</summary>
        FunctionButtonSetting = 0x030B,
        /// <summary>フットペダル設定</summary>
        FootPedalSetting = 0x030C,
        /// <summary>詳細表示設定</summary>
        AdvancedDisplaySetting = 0x030E,
        /// <summary>ファンクション詳細情報</summary>
        FunctionCustomizeInfo = 0x0501,
        /// <summary>ボタン/フットスイッチ操作コマンド情報</summary>
        CustomizeButtonInfo = 0x0502,
        /// <summary>フットペダル押下コマンド情報</summary>
        FootPedalOperation = 0x0503,
        /// <summary>オプション項目名テーブル</summary>
        OptionItemNameTable = 0x0504,
        /// <summary>最初の音声に関するテーブル</summary>
        GreetingMessageTable = 0x0505,
    }

    /// <summary>
    /// 機器設定変更通知 DirectRec（項目コード）
    /// </summary>
    public enum DeviceSettingChangeDirectrecItem : ushort
    {
        /// <summary>機種名</summary>
        ModelName = 0x0000,
        /// <summary>デバイス情報（機種名）</summary>
        DeviceInfo = ModelName,
        /// <summary>ファームウェアバージョン</summary>
        FirmwareVersion = 0x0002,
        /// <summary>ユーザID</summary>
        UserID = 0x0005,
        /// <summary>装置固有ID</summary>
        SerialID = 0x0006,
        /// <summary>スイッチ状態</summary>
        SwitchStatus = 0x000A,
        /// <summary>スイッチ取込形態</summary>
        SwitchForm = 0x000C,
        /// <summary>ビープ音式型</summary>
        BeepSound = 0x000E,
        /// <summary>ボタンカスタマイズ情報</summary>
        ButtonCustomize = 0x000F,
        /// <summary>ボタン/フットスイッチの誤読取抑制情報</summary>
        ButtonClickSuppression = 0x0010,
    }

    /// <summary>
    /// 機器設定変更通知の項目のフォーマット
    /// </summary>
    public enum DeviceSettingChangeLargeItem : ushort
    {
        /// <summary>
        /// Each 16-bit code picks a category of setting-change notification. ChangeOther is 0,
        /// which is also default(DeviceSettingChangeLargeItem), so a zeroed or uninitialised field
        /// reads as ChangeOther rather than as no category.
        /// </summary>
        ChangeOther = 0x0000,
        /// <summary>
        /// ChangeDVR matches by name DeviceSettingChangeDVRItem, which is also 16-bit, so a
        /// category code and an item code each fit one ushort. Item numbers overlap across
        /// categories: 0x0001 is UserID in the DVR set but LedMode in the audio-control set, and
        /// UserID is 0x0005 in the Directrec set. An item code therefore means nothing until this
        /// category is known.
        /// </summary>
        ChangeDVR = 0x0001,
        /// <summary>
        /// The category codes run without gaps from 0 to 5, so any raw code above 5 matches no
        /// member and Enum.IsDefined returns false for it.
        /// </summary>
        ChangeStorage = 0x0002,
        /// <summary>
        /// ChangeHID is 3; the code only names this value, so a switch over categories needs its
        /// own branch or default for it.
        /// </summary>
        ChangeHID = 0x0003,
        /// <summary>
        /// ChangeDirectrec matches by name DeviceSettingChangeDirectrecItem, where ModelName and
        /// DeviceInfo are both 0x0000; a switch over that item enum cannot list both as case
        /// labels, because C# rejects two case labels with the same constant.
        /// </summary>
        ChangeDirectrec = 0x0004,
        /// <summary>
        /// ChangeAudioControl matches by name DeviceSettingChangeAudioControlItem, which defines
        /// only 0x0001, 0x0002 and 0x000D, so any other item number under this category matches no
        /// member.
        /// </summary>
        ChangeAudioControl = 0x0005,
    }

    /// <summary>
    /// デバイス状態
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>コマンド通信可能</summary>
        Ready = 0x0000,
        /// <summary>コマンド通信不可</summary>
        Busy = 0x0001,
        /// <summary>デバイス未接続</summary>
        NoConnect = 0x0002,
    }

    /// <summary>
    /// 取得する機器種類
    /// </summary>
    public enum DeviceTypeKind
    {
        /// <summary>DVR</summary>
        MinozaDVR = 0x00,
        /// <summary>DirectRec</summary>
        MinozaDirectrec = 0x01,
        /// <summary>フットスイッチ</summary>
        MinozaFootSwitch = 0x02,
        /// <summary>ODI機種</summary>
        MinozaODI = 0x04,
        /// <summary>DSS/WN機種</summary>
        NotMinoza = 256,

        /// <summary>AR</summary>
        AthorRecorder = 256,
        /// <summary>AR</summary>
        AthorAudio = 257,
        /// <summary>AR</summary>
        AthorFootPedal = 258,

        /// <summary>その他（Athor*/NotMinoza）判定用ビット</summary>
        Other = 0x100,
        /// <summary>Audio設定用デバイス（AthorAudio）判定用ビット</summary>
        Audio = 0x100,
    }

    /// <summary>
    /// デバイスフォルダ番号
    /// </summary>
    public enum DeviceVoiceFolderNo
    {
        /// <summary>未選択</summary>
        NoSpecify = 0xFFFF,
        /// <summary>A</summary>
        FolderA = 0x0001,
        /// <summary>B</summary>
        FolderB = 0x0002,
        /// <summary>C</summary>
        FolderC = 0x0003,
        /// <summary>D</summary>
        FolderD = 0x0004,
        /// <summary>E</summary>
        FolderE = 0x0005,
        /// <summary>F</summary>
        FolderF = 0x0006,
        /// <summary>G</summary>
        FolderG = 0x0007,
        /// <summary>A</summary>
        VOICE1 = FolderA,
        /// <summary>B</summary>
        VOICE2 = FolderB,
        /// <summary>C</summary>
        VOICE3 = FolderC,
        /// <summary>D</summary>
        VOICE4 = FolderD,
        /// <summary>E</summary>
        VOICE5 = FolderE,
        /// <summary>F</summary>
        VOICE6 = FolderF,
        /// <summary>G</summary>
        VOICE7 = FolderG,
        /// <summary>フォルダ数</summary>
        FolderEndNo = 0x0007,
    }

    /// <summary>
    /// 消灯時間設定値
    /// </summary>
    public enum DimLightTimeSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>30秒</summary>
        Sec30 = 0x00,
        /// <summary>1分</summary>
        Min1 = 0x01,
        /// <summary>2分</summary>
        Min2 = 0x02,
        /// <summary>5分</summary>
        Min5 = 0x03,
        /// <summary>常時点灯</summary>
        AlwaysON = 0x04,
    };

    /// <summary>
    /// DR 機能ID
    /// </summary>
    public enum DirectrecFunctionID
    {
        /// <summary>なし</summary>
        Disable = 0x00,
        /// <summary>なし</summary>
        None = Disable,
        /// <summary>インデックス</summary>
        Index = 0x02,
        /// <summary>優先</summary>
        Priority = 0x04,
        /// <summary>挿入録音</summary>
        InsertRec = 0x08,
        /// <summary>Rev</summary>
        Rev = 0x09,
        /// <summary>再生</summary>
        Play = 0x0A,
        /// <summary>早送り</summary>
        FF = 0x0B,
        /// <summary>録音</summary>
        Rec = 0x0C,
        /// <summary>停止</summary>
        Stop = 0x0D,
        /// <summary>新規</summary>
        New = 0x0E,
        /// <summary>巻戻し</summary>
        Rew = 0x0F,
        /// <summary>音量（大）</summary>
        VolumeDown = 0x10,
        /// <summary>音量（小）</summary>
        VolumeUp = 0x11,
        /// <summary>ミュート</summary>
        Mute = 0x12,
        /// <summary>マウス（左クリック）</summary>
        MouseL = 0x28,
        /// <summary>マウス（右クリック）</summary>
        MouseR = 0x29,
        /// <summary>マウス（Wクリック）</summary>
        MouseW = 0x2A,
        /// <summary>バーコード読取</summary>
        BarcodeScan = 0x2D,
        /// <summary>アプリケーション</summary>
        Application = 0x32,
        /// <summary>機能A</summary>
        Func_A = 0x33,
        /// <summary>機能B</summary>
        Func_B = 0x34,
        /// <summary>機能C</summary>
        Func_C = 0x35,
        /// <summary>機能D</summary>
        Func_D = 0x36,
        /// <summary>機能E</summary>
        Func_E = 0x37,
    }

    /// <summary>
    /// 再生モード表示制御 設定値
    /// </summary>
    public enum DispModePlay
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>再生時間</summary>
        PlaybackTime = 0x00,
        /// <summary>シークバー</summary>
        SeekBar = 0x01,
        /// <summary>録音長</summary>
        FileLength = 0x02,
        /// <summary>ファイル名</summary>
        FileName = 0x03,
        /// <summary>タグ情報</summary>
        TagInfo = 0x04,
        /// <summary>録音年月日</summary>
        RecDate = 0x05,
        /// <summary>録音時刻</summary>
        RecTime = 0x06,
        /// <summary>録音年月日時刻</summary>
        RecDateTime = 0x07,
        /// <summary>コメント</summary>
        Comment = 0x08,
        /// <summary>録音残量時間</summary>
        RemainingRecordingTime = 0x09,
        /// <summary>業務区分</summary>
        Worktype = 0x0A,
        /// <summary>時計表示</summary>
        TIME = 0x0B,
        /// <summary>再生時間(下段)</summary>
        DownPlaybackTime = 0x80,
        /// <summary>シークバー(下段)</summary>
        DownSeekBar = 0x81,
        /// <summary>録音長(下段)</summary>
        DownFileLength = 0x82,
        /// <summary>ファイル名(下段)</summary>
        DownFileName = 0x83,
        /// <summary>タグ情報(下段)</summary>
        DownTagInfo = 0x84,
        /// <summary>録音年月日(下段)</summary>
        DownRecDate = 0x85,
        /// <summary>録音時刻(下段)</summary>
        DownRecTime = 0x86,
        /// <summary>録音年月日時刻(下段)</summary>
        DownRecDateTime = 0x87,
        /// <summary>コメント(下段)</summary>
        DownComment = 0x88,
        /// <summary>録音残量時間(下段)</summary>
        DownRemainingRecordingTime = 0x89,
        /// <summary>業務区分(下段)</summary>
        DownWorktype = 0x8A,
        /// <summary>時計表示(下段)</summary>
        DownTIME = 0x8B,
    };

    /// <summary>
    /// 録音モード表示制御 設定値
    /// </summary>
    public enum DispModeRec
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>レベルメーター</summary>
        LevelMeter = 0x00,
        /// <summary>メモリーバー</summary>
        MemoryBar = 0x01,
        /// <summary>録音経過時間</summary>
        RecordingTime = 0x02,
        /// <summary>録音残量時間</summary>
        RemainingRecordingTime = 0x03,
    };

    /// <summary>
    /// 表示エリア設定値
    /// </summary>
    public enum DisplayAreaSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>ブランク表示</summary>
        BLANK = 0xFF,
        /// <summary>ファイル名</summary>
        FileName = 0x00,
        /// <summary>作成者ID</summary>
        AuthorID = 0x01,
        /// <summary>業務区分</summary>
        WorkType = 0x02,
        /// <summary>レベルメーター</summary>
        LevelMeter = 0x03,
        /// <summary>録音経過時間</summary>
        RecordingTime = 0x04,
        /// <summary>オプション項目１</summary>
        OptionItem1 = 0x05,
        /// <summary>オプション項目２</summary>
        OptionItem2 = 0x06,
        /// <summary>オプション項目３</summary>
        OptionItem3 = 0x07,
        /// <summary>オプション項目４</summary>
        OptionItem4 = 0x08,
        /// <summary>オプション項目５</summary>
        OptionItem5 = 0x09,
        /// <summary>オプション項目６</summary>
        OptionItem6 = 0x0A,
        /// <summary>オプション項目７</summary>
        OptionItem7 = 0x0B,
        /// <summary>オプション項目８</summary>
        OptionItem8 = 0x0C,
        /// <summary>オプション項目９</summary>
        OptionItem9 = 0x0D,
        /// <summary>オプション項目１０</summary>
        OptionItem10 = 0x0E,
    };

    /// <summary>
    /// 表示項目設定
    /// </summary>
    public enum DisplayItem
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>作成者ID表示</summary>
        AuthorID = 0x00,
        /// <summary>ファイル名表示</summary>
        FileName = 0x01,
    };

    /// <summary>
    /// ダウンロード設定
    /// </summary>
    public enum DownloadSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>すべてのファイル</summary>
        AllFiles = 0x00,
        /// <summary>EOL済みファイル</summary>
        EOLFiles = 0x01,
    }

    /// <summary>
    /// ビープ音設定
    /// </summary>
    public enum DrBeepSound : uint
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>OFF</summary>
        OFF = 0x00,
        /// <summary>Volume1</summary>
        Volume1 = 0x01,
        /// <summary>Volume2</summary>
        Volume2 = 0x02,
        /// <summary>Volume3</summary>
        Volume3 = 0x03,
    };

    /// <summary>
    /// LED点灯色
    /// </summary>
    public enum DrLEDColor : uint
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>赤</summary>
        Red = 0x00,
        /// <summary>緑</summary>
        Green = 0x01,
        /// <summary>青</summary>
        Blue = 0x02,
    };

    /// <summary>
    /// LEDのスイッチ状態
    /// </summary>
    public enum DrLEDSwitchStatus : uint
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>OFF</summary>
        Off = 0x00,
        /// <summary>Blink Slow</summary>
        BlinkSlow = 0x01,
        /// <summary>BlinkQuick</summary>
        BlinkQuick = 0x02,
        /// <summary>ON</summary>
        On = 0x03,
    };

    /// <summary>
    /// プレイ点灯条件
    /// </summary>
    public enum DrLedConditionType : uint
    {
        /// <summary>
        /// Unknown is 250, above the condition codes 0 to 4, so a test such as value &lt;=
        /// DrLedConditionType.VerbalRec separates a real condition from the sentinel.
        /// default(DrLedConditionType) is Off (0), not Unknown, so a zeroed value looks like a real
        /// condition.
        /// </summary>
        Unknown = 250,
        /// <summary>消灯</summary>
        Off = 0x00,
        /// <summary>録音中</summary>
        Rec = 0x01,
        /// <summary>挿入開始前早戻し中</summary>
        InsertStop = 0x02,
        /// <summary>挿入録音中</summary>
        InsertRec = 0x03,
        /// <summary>音声認識中</summary>
        VerbalRec = 0x04,
    }

    /// <summary>
    /// 編集・削除可能設定値
    /// </summary>
    public enum EditFlag
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>可能</summary>
        Allowed = 0x00,
        /// <summary>不可能</summary>
        Denied = 0x01,
    }

    /// <summary>
    /// gEnableSetting値
    /// </summary>
    public enum EnableSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>有効</summary>
        Enable = 0x00,
        /// <summary>無効</summary>
        Disable = 0x01,
    }

    /// <summary>
    /// 暗号化形式設定値
    /// </summary>
    public enum EncryptionFormat
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>Standard(DES)方式</summary>
        Standard = 0x00,
        /// <summary>High( RC-4 )方式</summary>
        High = 0x01,
    }

    /// <summary>
    /// 終了モード設定値
    /// </summary>
    public enum EndMode
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>終了</summary>
        Finish = 0x00,
        /// <summary>終了してロック</summary>
        FinishAndLock = 0x01,
    }

    /// <summary>
    /// エンディアン
    /// </summary>
    public enum EndianInf
    {
        /// <summary>リトルエンディアン</summary>
        LittleEndian = 0x00,
        /// <summary>ビッグエンディアン</summary>
        BigEndian = 0x01,
    }

    /// <summary>
    /// イコライザーモード値
    /// </summary>
    public enum EqualizerMode
    {
        /// <summary>標準</summary>
        Flat = 0x00,
        /// <summary>ロック</summary>
        Rock = 0x01,
        /// <summary>ポップ</summary>
        Pop = 0x02,
        /// <summary>ファンク</summary>
        Fazz = 0x03,
        /// <summary>ユーザー</summary>
        User = 0x04,
    };

    /// <summary>
    /// ユーフォニー設定値
    /// </summary>
    public enum EuphonySetting
    {
        /// <summary>OFF</summary>
        Off = 0x00,
        /// <summary>Natural</summary>
        Natural = 0x01,
        /// <summary>Wide</summary>
        Wide = 0x02,
        /// <summary>Power</summary>
        Power = 0x03,
    }

    /// <summary>
    /// 外部マイク端子入力設定
    /// </summary>
    public enum ExternalMicrophone
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>自動(OFF)</summary>
        Auto = 0x00,
        /// <summary>ステレオ</summary>
        Stereo = 0x01,
        /// <summary>モノラル</summary>
        Mono,
    };

    /// <summary>
    /// フットスイッチタイプ設定値
    /// </summary>
    public enum FootSwitchOperationType
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>口述</summary>
        Dictation = 0x00,
        /// <summary>書取</summary>
        Transcription = 0x01,
    };

    /// <summary>
    /// 機能ID
    /// </summary>
    public enum FunctionID
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>なし</summary>
        Disable = 0x00,
        /// <summary>フォルダーボタン</summary>
        FolderButton = 0x01,
        /// <summary>インデックスボタン</summary>
        IndexButton = 0x02,
        /// <summary>表示ボタン</summary>
        DisplayButton = 0x03,
        /// <summary>優先モード</summary>
        PriorityMode = 0x04,
        /// <summary>録音モード</summary>
        RecordingMode = 0x05,
        /// <summary>マイクセンサーモード</summary>
        MicSenceMode = 0x06,
        /// <summary>会議(VCVA)モード</summary>
        VCVAMode = 0x07,
        /// <summary>挿入録音モード</summary>
        InsertRecMode = 0x08,
        /// <summary>ファイルロック</summary>
        FileLock = 0x09,
        /// <summary>再生速度ボタン</summary>
        SpeedButton = 0x0A,
        /// <summary>言葉の便りボタン</summary>
        VerbalButton = 0x0B,
        /// <summary>手元メモボタン</summary>
        PendingButton = 0x0C,
        /// <summary>録音ボタン</summary>
        RecButton = 0x0D,
        /// <summary>新規ボタン</summary>
        NewButton = 0x0E,
        /// <summary>録音情報表示</summary>
        Information = 0x0F,
        /// <summary>メニュー表示</summary>
        Menu = 0x10,
        /// <summary>ファイルコピー</summary>
        FileCopy = 0x11,
        /// <summary>フォルダーコピー</summary>
        FolderCopy = 0x12,
        /// <summary>全ファイルコピー</summary>
        AllCopy = 0x13,
        /// <summary>PC時刻取り込み</summary>
        GetPCTime = 0x14,
        /// <summary>ダイレクト録音</summary>
        DirectRecording = 0x15,
        /// <summary>ユーザー選択A</summary>
        UserSelectA = 0x16,
        /// <summary>ユーザー選択B</summary>
        UserSelectB = 0x17,
        /// <summary>全ファイルダウンロード</summary>
        AllFileDownload = 0x18,
        /// <summary>挿入録音機能</summary>
        InsertRecFunction = 0x19,

        /// <summary>操作軽押し</summary>
        FootSWShortPush = 0x1e,
        /// <summary>操作連続押し</summary>
        FootSWContinuousPush = 0x1f,
        /// <summary>REVボタン</summary>
        FootSWRevButton = 0x20,
        /// <summary>再生ボタン</summary>
        FootSWPlayButton = 0x21,
        /// <summary>FFボタン</summary>
        FootSWFfButton = 0x22,
        /// <summary>録音ボタン</summary>
        FootSWRecButton = 0x23,
        /// <summary>停止ボタン</summary>
        FootSWStopButton = 0x24,
        /// <summary>新規録音ボタン</summary>
        FootSWNewButton = 0x25,
        /// <summary>ボタン無効</summary>
        FootSWButtonDisable = 0x26,
        /// <summary>挿入ボタン</summary>
        FootSWInsertButton = 0x27,
        /// <summary>インデックスボタン</summary>
        FootSWIndexButton = 0x28,
        /// <summary>優先ボタン</summary>
        FootSWPriorityButton = 0x29,
        /// <summary>EOF/BOFスキップ</summary>
        FootSWEofBofButton = 0x2A,
        /// <summary>WiFi</summary>
        Wifi = 50,
        /// <summary>Ver3.0</summary>
        VoiceRecognition = 0x33,
    }

    /// <summary>
    /// メッセージ時間挨拶設定値
    /// </summary>
    public enum GreetingMessageSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>時間・曜日挨拶</summary>
        Default = 0x00,
        /// <summary>ユーザーメッセージ</summary>
        User = 0x01,
    }

    /// <summary>
    /// 	IEnumAudioDevice (※ms-help://MS.MSDNQTR.v90.ja/winui/winui/windowsuserinterface/resourcemanagement/multimediadevices/usingadevicechangenotification.htm参照)
    /// </summary>
    [ComImport,
     Guid("1BBED02D-F787-46ed-83DF-BB31E642491B"),
     InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IEnumAudioDevice
    {
        /// <summary>
        /// A ComImport interface based on IUnknown is bound to the native vtable by declaration
        /// order, so these five methods must keep this order, and nothing may be inserted between
        /// them. [PreserveSig] returns the native Int32 as it is instead of throwing on a failure
        /// code, so the caller must check it. Read as Int32, E_FAIL (0x80004005) arrives as
        /// -2147467259; any negative result has the high bit set, like every E_ and AP_E_ code in
        /// APErrorCode.
        /// </summary>
        [PreserveSig]
        Int32 GetCount();
        /// <summary>
        /// index goes across as a 4-byte signed integer, and deviceName comes back through an out
        /// pointer to a wide-character string that the interop marshaler turns into a managed
        /// String; because failures raise no exception here, read deviceName only after the
        /// returned Int32 shows success.
        /// </summary>
        [PreserveSig]
        Int32 GetDeviceName([In, MarshalAs(UnmanagedType.I4)] Int32 index, [MarshalAs(UnmanagedType.LPWStr)] out String deviceName);
        /// <summary>
        /// GetStandardDevice takes no arguments and reports only through its Int32 return, which
        /// PreserveSig passes back unchanged.
        /// </summary>
        [PreserveSig]
        Int32 GetStandardDevice();
        /// <summary>
        /// The name is passed [In] as a wide-character string; the marshaler builds a native copy
        /// for the length of the call, and a null String arrives as a null pointer.
        /// </summary>
        [PreserveSig]
        Int32 FindDeviceName([In, MarshalAs(UnmanagedType.LPWStr)] String deviceName);
        /// <summary>
        /// pTarget is passed by ref, so the native side gets the address of an interface pointer
        /// and can write a different interface back into the caller's variable; pass a local copy
        /// if the original reference must stay as it was.
        /// </summary>
        [PreserveSig]
        Int32 Compare(ref IEnumAudioDevice pTarget);
    }

    /// <summary>
    /// 	IEnumMicrophoneDevice (AudioProc.dll のマイクデバイス列挙)
    /// </summary>
    [ComImport,
     Guid("6A2B3C4D-1E0F-4A5B-9C8D-7E6F5A4B3C21"),
     InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IEnumMicrophoneDevice
    {
        /// <summary>
        /// Same members and vtable order as IEnumAudioDevice; only the Guid attribute differs.
        /// Casting a COM object to this interface performs a QueryInterface for that Guid and
        /// throws InvalidCastException if the object does not implement it, even when it implements
        /// the audio interface.
        /// </summary>
        [PreserveSig]
        Int32 GetCount();
        /// <summary>
        /// Same marshalling as the audio version: a 4-byte index in, a wide-character name out,
        /// converted to a managed String.
        /// </summary>
        [PreserveSig]
        Int32 GetDeviceName([In, MarshalAs(UnmanagedType.I4)] Int32 index, [MarshalAs(UnmanagedType.LPWStr)] out String deviceName);
        /// <summary>
        /// APErrorCode is uint and this result is Int32, so compare with a cast, for example
        /// (uint)hr == (uint)APErrorCode.S_OK; comparing hr directly against the enum does not
        /// compile without one.
        /// </summary>
        [PreserveSig]
        Int32 GetStandardDevice();
        /// <summary>
        /// S_FALSE is 1 and counts as success under the usual COM test hr &gt;= 0, while a test of
        /// hr == 0 rejects it; choose between the two on purpose for each call.
        /// </summary>
        [PreserveSig]
        Int32 FindDeviceName([In, MarshalAs(UnmanagedType.LPWStr)] String deviceName);
        /// <summary>
        /// Compare takes a ref to its own interface type, so only an IEnumMicrophoneDevice variable
        /// can be passed; an IEnumAudioDevice reference must first be cast to this interface.
        /// </summary>
        [PreserveSig]
        Int32 Compare(ref IEnumMicrophoneDevice pTarget);
    }

    /// <summary>
    /// 	IEnumSpeakerDevice (AudioProc.dll のスピーカーデバイス列挙)
    /// </summary>
    [ComImport,
     Guid("6A2B3C4D-1E0F-4A5B-9C8D-7E6F5A4B3C22"),
     InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    interface IEnumSpeakerDevice
    {
        /// <summary>
        /// Same shape a third time under its own Guid; keep the declaration order identical to the
        /// native vtable, as for the two interfaces above.
        /// </summary>
        [PreserveSig]
        Int32 GetCount();
        /// <summary>
        /// With PreserveSig no exception reports a failure, so use deviceName only after the
        /// returned Int32 shows success.
        /// </summary>
        [PreserveSig]
        Int32 GetDeviceName([In, MarshalAs(UnmanagedType.I4)] Int32 index, [MarshalAs(UnmanagedType.LPWStr)] out String deviceName);
        /// <summary>
        /// The standard-device result comes back as a raw Int32 like every other method here.
        /// </summary>
        [PreserveSig]
        Int32 GetStandardDevice();
        /// <summary>
        /// The managed name is copied to a native wide-character string for the length of the call.
        /// </summary>
        [PreserveSig]
        Int32 FindDeviceName([In, MarshalAs(UnmanagedType.LPWStr)] String deviceName);
        /// <summary>
        /// As with the other two Compare methods, the ref parameter lets the callee replace the
        /// caller's reference.
        /// </summary>
        [PreserveSig]
        Int32 Compare(ref IEnumSpeakerDevice pTarget);
    }

    /// <summary>
    /// 常時点灯時の入力ボタン時の初期値設定
    /// </summary>
    public enum InputButtonDefault
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>デフォルト動作</summary>
        Default = 0x00,
        /// <summary>ブランク表示</summary>
        Blank = 0x01,
        /// <summary>前回の値</summary>
        Prev = 0x02,
    };

    /// <summary>
    /// LED制御モード
    /// </summary>
    public enum LEDControlMode
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>機器制御</summary>
        Device = 0x00,
        /// <summary>ソフト制御</summary>
        Command = 0x01,
        /// <summary>PC制御（ソフト制御）</summary>
        PC = Command,
    }

    /// <summary>
    /// LED点灯状態
    /// </summary>
    public enum LEDSwitchCondition
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>消灯</summary>
        Off = 0x00,
        /// <summary>録音中</summary>
        Rec = 0x01,
        /// <summary>再生中</summary>
        Play = 0x02,
    }

    /// <summary>
    /// 言語設定値
    /// </summary>
    public enum LanguageSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>日本語</summary>
        Japanese = 0x00,
        /// <summary>English</summary>
        English = 0x01,
        /// <summary>Français</summary>
        French = 0x02,
        /// <summary>Deutsch</summary>
        German = 0x03,
        /// <summary>Italiano</summary>
        Italian = 0x04,
        /// <summary>Español</summary>
        Spanish = 0x05,
        /// <summary>Русский</summary>
        Russian = 0x06,
        /// <summary>中文</summary>
        Chinese = 0x07,
        /// <summary>Polski</summary>
        Polish = 0x08,
        /// <summary>Ceský</summary>
        Czech = 0x09,
        /// <summary>Svenska</summary>
        Swedish = 0x0A,
        /// <summary>Dansk</summary>
        Danish = 0x0B,
        /// <summary>Nederlands</summary>
        Dutch = 0x0C,
        /// <summary>Português</summary>
        Brazilian = 0x0D,
    }

    /// <summary>
    /// LedColor numbers real colours from 1, with Off at 0, while DrLEDColor has Red 0, Green 1,
    /// Blue 2. A direct cast between them shifts meanings: (LedColor)DrLEDColor.Red is LedColor.Off
    /// and (LedColor)DrLEDColor.Green is LedColor.Red, so convert by name or through an explicit
    /// table.
    /// </summary>
    public enum LedColor
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>
        /// Off is 0, which is also default(LedColor), so an unset field means the LED is off rather
        /// than UnSupport (250).
        /// </summary>
        Off = 0x00,
        Red = 0x01,
        Green = 0x02,
        /// <summary>
        /// Blue is 3 here but 2 in DrLEDColor.
        /// </summary>
        Blue = 0x03,
        Orange = 0x04,
        /// <summary>
        /// Yellow (5) is the highest colour; values 6 to 249 match no member, and Enum.IsDefined
        /// can reject them before a raw byte is cast into this type.
        /// </summary>
        Yellow = 0x05
    }

    /// <summary>
    /// 消灯時間設定値
    /// </summary>
    public enum LightingTimeSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>5秒</summary>
        Sec5 = 0x00,
        /// <summary>10秒</summary>
        Sec10 = 0x01,
        /// <summary>30秒</summary>
        Sec30 = 0x02,
        /// <summary>1分</summary>
        Min1 = 0x03,
        /// <summary>2分</summary>
        Min2 = 0x04,
        /// <summary>5分</summary>
        Min5 = 0x05,
    }

    /// <summary>
    /// ロック設定値
    /// </summary>
    public enum LockSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>アンロック</summary>
        Unlock = 0x00,
        /// <summary>ロック</summary>
        Lock = 0x01,
    }

    /// <summary>
    /// media設定値
    /// </summary>
    public enum MediaSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>Internal : Eva(1GB)</summary>
        Internal = 0x00,
        /// <summary>Eva(microSDカード)</summary>
        MicroSDCard = 0x00,
        /// <summary>Removal : Eva(512MB)</summary>
        Removal = 0x01,
        /// <summary>Eva(SDカード)</summary>
        SDCard = 0x01,
    }

    /// <summary>
    /// 機器モード設定値
    /// </summary>
    public enum ModeKind
    {
        /// <summary>DVR機能（ストレージ）モード</summary>
        Storage = 0x01,
        /// <summary>音声制御（オーディオ）モード</summary>
        Audio = 0x02,
        /// <summary>HIDアプリ通信モード</summary>
        HID = 0x04,
        /// <summary>コンポジットモード</summary>
        Composite = 0x08,
        /// <summary>モード切替中</summary>
        ModeChanging = 0x10,
    }

    /// <summary>
    /// 新規ボタン動作設定値
    /// </summary>
    public enum NewButtonFunction
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>新規録音</summary>
        New = 0x00,
        /// <summary>業務区分ID</summary>
        WorkTypeID = 0x02,
    }

    /// <summary>
    /// ノイズキャンセル
    /// </summary>
    public enum NoiseCancelMode
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>
        /// NoiseCancelMode keeps UnSupport at 250 and numbers Off, Low, High as 0, 1, 2, the same
        /// numbers as DVMSetting. They are separate types, so moving a value from one to the other
        /// needs an explicit cast, and C# does not check that the meanings match.
        /// </summary>
        Off = 0x00,
        Low = 0x01,
        /// <summary>
        /// High (2) is the top level; any value from 3 to 249 matches no member.
        /// </summary>
        High = 0x02,
    }

    /// <summary>
    /// Minoza機器詳細種別ID
    /// </summary>
    public enum MinozaDeviceDetailType : uint
    {
        /// <summary>不明機器</summary>
        Unknown = 0x00000000,
        /// <summary>DVR口述機</summary>
        DvrDictationModel = 0x00000001,
        /// <summary>DVR汎用(旧コード)</summary>
        DvrGeneralOld = 0x00000010,
        /// <summary>DVR汎用(新コード)</summary>
        DvrGeneralNew = 0x00000011,
        /// <summary>DR(初代)</summary>
        DrOldDirectrec = 0x00010001,
        /// <summary>DR(Ⅱ代)</summary>
        DrDirectrecII = 0x00010002,
        /// <summary>3ペダルフットスイッチ</summary>
        FsThreePedal = 0x00020001,
        /// <summary>4ペダルフットスイッチ</summary>
        FsFourPedal = 0x00020002,
        /// <summary>ハンディコンパニオン(音声制御3ボタン)</summary>
        HcThreeButtons = 0x00021001,
        /// <summary>リムーバブルドライブ</summary>
        RemovableDrive = 0x00030001,
        /// <summary>ODI機器であるが印象機器でない</summary>
        NoneOdiDevice = 0x00030002,
    }

    /// <summary>
    /// デバイスマネージャの機器種別（COLDMDevice.DeviceType）
    /// </summary>
    public enum OLDMDeviceType : uint
    {
        /// <summary>ストレージ機器（ODI機種の録音機 = DeviceTypeKind.MinozaODI）</summary>
        COLDMDeviceTypeStorage = 0x04,
    }

    /// <summary>
    /// 入・切設定値設定値
    /// </summary>
    public enum OnOffSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>切</summary>
        Off = 0x00,
        /// <summary>入</summary>
        On = 0x01,
    }

    /// <summary>
    /// オプション項目番号登録
    /// </summary>
    public enum OptionItemRegistration : uint
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>オプション項目1</summary>
        OptionItem1 = 0x00000001,
        /// <summary>オプション項目2</summary>
        OptionItem2 = 0x00000002,
        /// <summary>オプション項目3</summary>
        OptionItem3 = 0x00000004,
        /// <summary>オプション項目4</summary>
        OptionItem4 = 0x00000008,
        /// <summary>オプション項目5</summary>
        OptionItem5 = 0x00000010,
        /// <summary>オプション項目6</summary>
        OptionItem6 = 0x00000020,
        /// <summary>オプション項目7</summary>
        OptionItem7 = 0x00000040,
        /// <summary>オプション項目8</summary>
        OptionItem8 = 0x00000080,
        /// <summary>オプション項目9</summary>
        OptionItem9 = 0x00000100,
        /// <summary>オプション項目10</summary>
        OptionItem10 = 0x00000200,
        /// <summary>オプション項目11</summary>
        OptionItem11 = 0x00000400,
        /// <summary>オプション項目12</summary>
        OptionItem12 = 0x00000800,
        /// <summary>オプション項目13</summary>
        OptionItem13 = 0x00001000,
        /// <summary>オプション項目14</summary>
        OptionItem14 = 0x00002000,
        /// <summary>オプション項目15</summary>
        OptionItem15 = 0x00004000,
        /// <summary>オプション項目16</summary>
        OptionItem16 = 0x00008000,
        /// <summary>オプション項目17</summary>
        OptionItem17 = 0x00010000,
        /// <summary>オプション項目18</summary>
        OptionItem18 = 0x00020000,
        /// <summary>オプション項目19</summary>
        OptionItem19 = 0x00040000,
        /// <summary>オプション項目20</summary>
        OptionItem20 = 0x00080000,
        /// <summary>オプション項目21</summary>
        OptionItem21 = 0x00100000,
        /// <summary>オプション項目22</summary>
        OptionItem22 = 0x00200000,
        /// <summary>オプション項目23</summary>
        OptionItem23 = 0x00400000,
        /// <summary>オプション項目24</summary>
        OptionItem24 = 0x00800000,
        /// <summary>オプション項目25</summary>
        OptionItem25 = 0x01000000,
        /// <summary>オプション項目26</summary>
        OptionItem26 = 0x02000000,
        /// <summary>オプション項目27</summary>
        OptionItem27 = 0x04000000,
        /// <summary>オプション項目28</summary>
        OptionItem28 = 0x08000000,
        /// <summary>オプション項目29</summary>
        OptionItem29 = 0x10000000,
        /// <summary>オプション項目30</summary>
        OptionItem30 = 0x20000000,
        /// <summary>オプション項目31</summary>
        OptionItem31 = 0x40000000,
        /// <summary>オプション項目32</summary>
        OptionItem32 = 0x80000000,
    }

    /// <summary>
    /// 再生モード
    /// </summary>
    public enum PlayMode
    {
        /// <summary>サポートしない</summary>
        UnSupport = 250,
        /// <summary>File Play</summary>
        File = 0,
        /// <summary>File Repeat</summary>
        FileRepeat = 1,
        /// <summary>Folder Play</summary>
        Folder = 2,
        /// <summary>Folder Repeat</summary>
        FolderRepeat = 3,
        /// <summary>All Play</summary>
        All = 4,
        /// <summary>All Repeat</summary>
        AllRepeat = 5,
    }

    /// <summary>
    /// 再生オプションの排他情報
    /// </summary>
    public enum PlayOptionArbiter
    {
        /// <summary>
        /// Each option is one bit at 1 &lt;&lt; its PlayOptionID: SpeedMode (id 0) gives 0x01,
        /// NoiseCance (1) gives 0x02, VoiceFilter (2) gives 0x04, Equalizer (3) gives 0x08 and WOW
        /// (4) gives 0x10. A loop from PlayOptionID.Start to PlayOptionID.End, both ends included
        /// (0 to 4), can therefore build or test this mask with 1 &lt;&lt; (int)id.
        /// </summary>
        SpeedMode = 0x00000001,
        /// <summary>
        /// The matching PlayOptionID member is named NoiseCance, so a lookup by name such as
        /// Enum.Parse between the two enums fails for this member; convert through the numbers
        /// instead.
        /// </summary>
        NoiseCancel = 0x00000002,
        VoiceFilter = 0x00000004,
        Equalizer = 0x00000008,
        /// <summary>
        /// WOW (0x10) is the top bit; all five options together make 0x1F, and any bit above that
        /// matches none of these members.
        /// </summary>
        WOW = 0x00000010,
    }

    /// <summary>
    /// gPlayOptionID
    /// </summary>
    public enum PlayOptionID
    {
        /// <summary>gPlayOption確認値ID起点値</summary>
        Start = 0x00,
        /// <summary>再生速度モード</summary>
        SpeedMode = 0x00,
        /// <summary>ノイズキャンセル</summary>
        NoiseCance = 0x01,
        /// <summary>ボイスフィルター</summary>
        VoiceFilter = 0x02,
        /// <summary>イコライザー</summary>
        Equalizer = 0x03,
        /// <summary>WOW</summary>
        WOW = 0x04,
        /// <summary>gPlayOption確認値ID終点値</summary>
        End = 0x04,
    }

    /// <summary>
    /// 再生速度値
    /// </summary>
    public enum PlaySpeed
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>0.5倍</summary>
        Speed0500 = 4,
        /// <summary>0.625倍</summary>
        Speed0625 = 5,
        /// <summary>0.75倍</summary>
        Speed0750 = 6,
        /// <summary>0.875倍</summary>
        Speed0875 = 7,
        /// <summary>1倍</summary>
        Speed1000 = 8,
        /// <summary>1.125倍</summary>
        Speed1125 = 9,
        /// <summary>1.25倍</summary>
        Speed1250 = 10,
        /// <summary>1.375倍</summary>
        Speed1375 = 11,
        /// <summary>1.5倍</summary>
        Speed1500 = 12,
        /// <summary>1.625倍</summary>
        Speed1625 = 13,
        /// <summary>1.75倍</summary>
        Speed1750 = 14,
        /// <summary>1.875倍</summary>
        Speed1875 = 15,
        /// <summary>2倍</summary>
        Speed2000 = 16,
    }

    /// <summary>
    /// 再生速度モード
    /// </summary>
    public enum PlaySpeedMode
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>通常速度</summary>
        Nomal = 0,
        /// <summary>スロー速度</summary>
        Slow = 1,
        /// <summary>高速速度</summary>
        Fast = 2,
    };

    /// <summary>
    /// 電源モード設定値
    /// </summary>
    public enum PowerMode : uint
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>標準モード</summary>
        StandardMode = 0x00,
        /// <summary>低電力モード</summary>
        LowPowerMode = 0x01,
    }

    /// <summary>
    /// パワーセーブタイマー設定値
    /// </summary>
    public enum PowerSaveTimer
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>OFF</summary>
        Off = 0x00,
        /// <summary>
        /// The timer steps run 0 to 6 in order of length, so they can be compared with &lt;. Each
        /// maps to the SupportPowerSaveTimer bit 1 &lt;&lt; value: Min5 (1) gives 0x0002 and Hour2
        /// (6) gives 0x0040.
        /// </summary>
        Min5 = 0x01,
        Min10 = 0x02,
        /// <summary>
        /// Min20 is 3, so its support bit is 1 &lt;&lt; 3 = 0x0008, which is
        /// SupportPowerSaveTimer.Min20; the numbers are step indexes, not minutes.
        /// </summary>
        Min20 = 0x03,
        Min30 = 0x04,
        Hour1 = 0x05,
        /// <summary>
        /// Hour2 (6) is the last step. Filter out UnSupport (250) before shifting, because C# masks
        /// an int shift count to its low five bits: 250 &amp; 31 is 26, so 1 &lt;&lt; 250 becomes
        /// 0x04000000 instead of zero.
        /// </summary>
        Hour2 = 0x06,
    }

    /// <summary>
    /// 録音ボタンモード設定値
    /// </summary>
    public enum RecButtonMode
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>トグル</summary>
        Toggle = 0x00,
        /// <summary>連日</summary>
        Continuously = 0x01,
    }

    /// <summary>
    /// REC機能設定値
    /// </summary>
    public enum RecFunction
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>上書き録音</summary>
        OverWrite = 0x00,
        /// <summary>追加録音</summary>
        Append = 0x01,
        /// <summary>挿入録音</summary>
        Insert = 0x02,
    }

    /// <summary>
    /// 録音モード設定値
    /// </summary>
    public enum RecMode
    {
        /// <summary>サポートしない</summary>
        UnSupport = 250,
        /// <summary>
        /// RecMode values are codes, not bit positions in SupportRecMode: DssSP is 0 and DssLP is 1
        /// here, while SupportRecMode puts DssLP at 0x01 and DssSP at 0x02. So 1 &lt;&lt;
        /// (int)RecMode.DssLP gives 0x02, which is the DssSP bit; map between the two with an
        /// explicit table.
        /// </summary>
        DssSP = 0,
        /// <summary>
        /// DssLP follows DssSP; 2, 3 and 5 are not assigned before DssALP (4) and DssQP (6).
        /// </summary>
        DssLP = 1,
        /// <summary>DSS ALP(Direct Rec、フットスイッチ専用、非公開)</summary>
        DssALP = 4,
        /// <summary>DSS QP</summary>
        DssQP = 6,
        /// <summary>
        /// The WMA codes run from 16 to 23, and each S-prefixed name is one above its plain
        /// partner: WmaHQ 16 and WmaSHQ 17, WmaXQ 18 and WmaSXQ 19, WmaLP 20 and WmaSLP 21, WmaSP
        /// 22 and WmaSSP 23.
        /// </summary>
        WmaHQ = 16,
        WmaSHQ = 17,
        WmaXQ = 18,
        WmaSXQ = 19,
        WmaLP = 20,
        WmaSLP = 21,
        WmaSP = 22,
        WmaSSP = 23,
        /// <summary>
        /// Wma160kbpsStereo (25) sits just past the WMA block; 24 is not assigned.
        /// </summary>
        Wma160kbpsStereo = 25,
        /// <summary>
        /// WmvLp (36) and WmvSp (38) end in a lowercase p here but are named WmvLP and WmvSP in
        /// SupportRecMode, so Enum.Parse from one name set to the other needs ignoreCase: true.
        /// </summary>
        WmvLp = 36,
        WmvSp = 38,
        /// <summary>
        /// Among the PCM and MP3 codes from 48 to 72, every even value listed is mono and every odd
        /// one is stereo, for example Pcm44kHz16bitMono 48 and Pcm44kHz16bitStereo 49; 56, 58, 60,
        /// 62 and 64 are not assigned.
        /// </summary>
        Pcm44kHz16bitMono = 48,
        Pcm44kHz16bitStereo = 49,
        Pcm48kHz16bitMono = 50,
        Pcm48kHz16bitStereo = 51,
        Pcm96kHz16bitMono = 52,
        Pcm96kHz16bitStereo = 53,
        Pcm44kHz24bitMono = 54,
        Pcm44kHz24bitStereo = 55,
        Pcm48kHz24bitStereo = 57,
        Pcm88kHz16bitStereo = 59,
        Pcm88kHz24bitStereo = 61,
        /// <summary>
        /// Pcm96kHz24bitStereo (63) closes the PCM block; these codes are small ints, unlike
        /// SupportRecMode, which needs all 32 bits of a uint.
        /// </summary>
        Pcm96kHz24bitStereo = 63,

        /// <summary>
        /// The MP3 names put the rate before Stereo here (Mp3_128kbpsStereo) but after it in
        /// SupportRecMode (Mp3Stereo128kbps), so no conversion by name works between the two.
        /// </summary>
        Mp3_128kbpsStereo = 65,
        Mp3_192kbpsStereo = 67,
        Mp3_256kbpsStereo = 69,
        Mp3_320kbpsStereo = 71,
        /// <summary>
        /// Mp3_64kbpsMono (72) is the highest code; anything from 73 to 249 matches no member.
        /// </summary>
        Mp3_64kbpsMono = 72,
    };

    /// <summary>
    /// 感度値設定値
    /// </summary>
    public enum RecSensitivity
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>ディクテーション</summary>
        Dictation = 0x00,
        /// <summary>カンファレンス</summary>
        Conference = 0x01,
        /// <summary>レクチャー</summary>
        Lecture = 0x02,
        /// <summary>クローズトーク</summary>
        CloseTalk = 0x03,
    }

    /// <summary>
    /// 表示サポート情報（ボイスモード再生画面・録音画面）のビット
    /// <remarks>
    /// 再生画面は SupportVoiceModePlay、録音画面は SupportVoiceModeRec と同じビット
    /// </remarks>
    /// </summary>
    public enum RecorderOption : uint
    {
        /// <summary>再生時間</summary>
        PlaybackTime = 0x0001,
        /// <summary>シークバー</summary>
        SeekBar = 0x0002,
        /// <summary>録音長</summary>
        FileLength = 0x0004,
        /// <summary>ファイル名</summary>
        FileName = 0x0008,
        /// <summary>タグ情報</summary>
        TagInfo = 0x0010,
        /// <summary>録音年月日</summary>
        RecDate = 0x0020,
        /// <summary>録音時刻</summary>
        RecTime = 0x0040,
        /// <summary>録音年月日時刻</summary>
        RecDateTime = 0x0080,
        /// <summary>コメント</summary>
        Comment = 0x0100,
        /// <summary>録音残量時間</summary>
        RemainingRecordingTime = 0x0200,
        /// <summary>業務区分</summary>
        Worktype = 0x0400,
        /// <summary>時計表示</summary>
        Time = 0x0800,
        /// <summary>カウントダウン表示（下段表示あり）</summary>
        ProgressDirection = 0x8000,
        /// <summary>レベルメーター（録音画面）</summary>
        LevelMeter = 0x0001,
        /// <summary>メモリーバー（録音画面）</summary>
        MemoryBar = 0x0002,
        /// <summary>録音経過時間（録音画面）</summary>
        RecordingTime = 0x0004,
    }

    /// <summary>
    /// 戻りスキップ・送りスキップ対応設定
    /// </summary>
    public enum RecordingTimeSetting : uint
    {
        /// <summary>未サポート</summary>
        Unsupport = 0x00FA,
        /// <summary>時間単位の設定（インデックスで設定）</summary>
        Time = 0xFAFA,
    }

    /// <summary>
    /// REW再生機能設定値
    /// </summary>
    public enum RewMode
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>通常動作</summary>
        Nomal = 0x00,
        /// <summary>Rew1s</summary>
        Rew1s = 0x01,
        /// <summary>Rew2s</summary>
        Rew2s = 0x02,
    }

    /// <summary>
    /// 保存するボタン種類
    /// </summary>
    public enum SaveButton
    {
        /// <summary>「新規」or「フォルダ」</summary>
        NewOrFolder = 250,
        /// <summary>ストップ</summary>
        Stop = 0x01,
        /// <summary>プレイ</summary>
        Play = 0x02,
        /// <summary>巻戻し</summary>
        Rew = 0x03,
        /// <summary>早送り</summary>
        Ff = 0x04,
        /// <summary>録音</summary>
        Rec = 0x05,
        /// <summary>消去</summary>
        Erase = 0x06,
        /// <summary>インデックス</summary>
        Index = 0x07,
        /// <summary>メニュー</summary>
        Menu = 0x08,
        /// <summary>フォルダ</summary>
        Folder = 0x09,
        /// <summary>表示</summary>
        Disp = 0x0A,
        /// <summary>新規</summary>
        New = 0x0B,
        /// <summary>Rev</summary>
        Rev = 0x0C,
        /// <summary>音量大</summary>
        VolumeDown = 0x0D,
        /// <summary>音量小</summary>
        VolumeUp = 0x0E,
        /// <summary>A(カスタムA)</summary>
        FunctionA = 0x0F,
        /// <summary>B(カスタムB)</summary>
        FunctionB = 0x10,
        /// <summary>C(カスタムC)</summary>
        FunctionC = 0x14,
    }

    /// <summary>
    /// バーコード通知動作設定値
    /// </summary>
    public enum ScanModeSetting
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>コマンド送信</summary>
        Keybord = 0x00,
        /// <summary>USBイベント</summary>
        Barcode = 0x01,
    }

    /// <summary>
    /// スケジュール 設定値
    /// </summary>
    public enum Schedule
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>毎日</summary>
        Evelyday = 0x00,
        /// <summary>毎週月曜</summary>
        Monday = 0x01,
        /// <summary>毎週火曜</summary>
        Tuesday = 0x02,
        /// <summary>毎週水曜</summary>
        Wednesday = 0x03,
        /// <summary>毎週木曜</summary>
        Thursday = 0x04,
        /// <summary>毎週金曜</summary>
        Friday = 0x05,
        /// <summary>毎週土曜</summary>
        Saturday = 0x06,
        /// <summary>毎週日曜</summary>
        Sunday = 0x07,
        /// <summary>毎週月曜～金曜</summary>
        MonToFri = 0x08,
        /// <summary>毎週月曜～土曜</summary>
        MonToSat = 0x09,
        /// <summary>指定日</summary>
        Date = 0x0A,
        /// <summary>一度だけ</summary>
        Once = 0x0B,
    }

    /// <summary>
    /// 設定モード
    /// </summary>
    public enum SetModeKind
    {
        /// <summary>ストレージモードへの移行</summary>
        Storage = 0x01,
        /// <summary>HID/Audioモードへの移行</summary>
        HIDAudio = 0x02,
        /// <summary>HIDモードへの移行</summary>
        HID = 0x03,
        /// <summary>Compositeモードへの移行</summary>
        Composite = 0x04,
    }

    /// <summary>
    /// スキップ間隔 設定値
    /// </summary>
    public enum SkipInterval
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>ファイルスキップ</summary>
        FileSkip = 0x00,
        /// <summary>10秒</summary>
        Sec10 = 0x01,
        /// <summary>30秒</summary>
        Sec30 = 0x02,
        /// <summary>1分</summary>
        Min1 = 0x03,
        /// <summary>5分</summary>
        Min5 = 0x04,
        /// <summary>10分</summary>
        Min10 = 0x05,
    }

    /// <summary>
    /// 省電力モード 設定値
    /// </summary>
    public enum SleepMode
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>
        /// SleepMode uses the same 0 to 6 steps as PowerSaveTimer, with Off as 0 and as
        /// default(SleepMode). Equal names have equal numbers, so (SleepMode)PowerSaveTimer.Min30
        /// gives SleepMode.Min30, but the compiler still requires the explicit cast.
        /// </summary>
        Off = 0x00,
        Min5 = 0x01,
        Min10 = 0x02,
        /// <summary>
        /// Min20 is 3 and Min30 is 4: the numbers rise with duration but are not minutes, so
        /// convert to a time span with a table, not arithmetic.
        /// </summary>
        Min20 = 0x03,
        Min30 = 0x04,
        Hour1 = 0x05,
        /// <summary>
        /// Hour2 (6) is the longest step; with UnSupport at 250, value &gt;= Off &amp;&amp; value
        /// &lt;= Hour2 separates real settings from the sentinel.
        /// </summary>
        Hour2 = 0x06,
    }

    /// <summary>
    /// スライダー設定値
    /// </summary>
    public enum SliderType
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>Type-A</summary>
        TypeA = 0x00,
        /// <summary>Type-B</summary>
        TypeB = 0x01,
        /// <summary>Type-C</summary>
        TypeC = 0x02,
    }

    /// <summary>
    /// 起動時・ウェークアップ時の表示設定値
    /// </summary>
    public enum SplashMessage
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>時間・曜日挨拶</summary>
        TimeDayGreeting = 0x00,
        /// <summary>ユーザーメッセージ</summary>
        CustomMessage = 0x01,
    }

    /// <summary>
    /// Alarm patterns are single bits, SoundOnly 0x01, FileOnly 0x02, SoundFile 0x04, so a device
    /// that can do all three reports 0x07. With no [Flags] attribute, ToString prints 7 for that
    /// combination; test each pattern with &amp;.
    /// </summary>
    public enum SupportAlarmPattern
    {
        SoundOnly = 0x01,
        FileOnly = 0x02,
        /// <summary>
        /// SoundFile is the top bit (0x04); any bit above 0x07 matches none of these members.
        /// </summary>
        SoundFile = 0x04,
    }

    /// <summary>
    /// Each bit is 1 &lt;&lt; AlarmSoundKind: Sound1 (0) gives AlarmSound1 0x01, Sound2 (1) gives
    /// 0x02, Sound3 (2) gives 0x04. A chosen sound can therefore be checked against a reported mask
    /// with (mask &amp; (1 &lt;&lt; (int)kind)) != 0.
    /// </summary>
    public enum SupportAlarmSound
    {
        AlarmSound1 = 0x01,
        AlarmSound2 = 0x02,
        /// <summary>
        /// AlarmSound3 at 0x04 makes the full set 0x07.
        /// </summary>
        AlarmSound3 = 0x04,
    }

    /// <summary>
    /// アラーム音種類
    /// </summary>
    public enum SupportAlarmSpec
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>エラー通知音</summary>
        Error = 0x01,
        /// <summary>予告終了音</summary>
        PriEnd = 0x02,
        /// <summary>Nomal</summary>
        Nomal = 0x04,
        /// <summary>一定間隔通知音</summary>
        TimeNotify = 0x08,
    }

    /// <summary>
    /// サポート機能の要素要素
    /// </summary>
    [Flags]
    public enum SupportAudioFunction : uint
    {
        /// <summary>なし</summary>
        None = 0x00000000,
        /// <summary>マイクセンス・標準</summary>
        MicSenseDefault = 0x00000001,
        /// <summary>マイクセンス・音声認識</summary>
        MicSenseVoiceRecog = 0x00000002,
        /// <summary>LED制御モード</summary>
        LEDCtrlMode = 0x00000004,
        /// <summary>LED状態</summary>
        DvrLedStatus = 0x00000008,
        /// <summary>LED状態</summary>
        DrLedStatus = 0x00000010,
    }

    /// <summary>
    /// メイン動作通知ビープ定義
    /// </summary>
    public enum SupportBeepEvent
    {
        /// <summary>エラー通知ビープ</summary>
        Error = 0x0001,
        /// <summary>予告終了音</summary>
        PreEnd = 0x0002,
        /// <summary>キー操作(ボタン操作)音</summary>
        ButtonOperation = 0x0004,
        /// <summary>設定時間経過通知音</summary>
        TimeNotification = 0x0008,
        /// <summary>その他通知音</summary>
        Notification = 0x0010,
    };

    /// <summary>
    /// Bits follow 1 &lt;&lt; DSSMode: ClassicDss (0) gives 0x0001 and DssPro (1) gives 0x0002, so
    /// a device supporting both reports 0x0003.
    /// </summary>
    public enum SupportDSSMode
    {
        /// <summary>
        /// Keep DSSMode.UnSupport (250) out of that shift: 250 &amp; 31 is 26, so 1 &lt;&lt; 250
        /// equals 0x04000000 and tests a bit no member uses instead of failing.
        /// </summary>
        ClassicDss = 0x0001,
        DssPro = 0x0002,
    }

    /// <summary>
    /// サポート機能の要素要素
    /// </summary>
    [Flags]
    public enum SupportDirectrecFunction : uint
    {
        /// <summary>サポート機能なし</summary>
        None = 0x00000000,
        /// <summary>詳細情報の取得</summary>
        BeepVolumeSetting = 0x00000001,
        /// <summary>音量調整</summary>
        VolumeControl = 0x00000002,
        /// <summary>省電力モード設定</summary>
        PowerMode = 0x00000004,
        /// <summary>トラックボールの対応</summary>
        TrackBallSetting = 0x00000008,
    }

    /// <summary>
    /// サポートイコライザーモード値
    /// </summary>
    public enum SupportEqualizerMode
    {
        /// <summary>標準</summary>
        Flat = 0x0001,
        /// <summary>ロック</summary>
        Rock = 0x0002,
        /// <summary>ポップ</summary>
        Pop = 0x0004,
        /// <summary>ファンク</summary>
        Fazz = 0x0008,
        /// <summary>ユーザー</summary>
        User = 0x0010,
    };

    /// <summary>
    /// サポートユーフォニーモード
    /// </summary>
    public enum SupportEuphonyMode
    {
        /// <summary>Natural</summary>
        Natural = 0x0001,
        /// <summary>Wide</summary>
        Wide = 0x0002,
        /// <summary>Power</summary>
        Power = 0x0004,
    }

    /// <summary>
    /// サポート拡張マイク入力情報
    /// </summary>
    public enum SupportExternalMicInf
    {
        /// <summary>自動</summary>
        Auto = 0x0001,
        /// <summary>ステレオ</summary>
        Stereo = 0x0002,
        /// <summary>モノラル</summary>
        Mono = 0x0004,
    }

    /// <summary>
    /// 操作対象ファイル形式
    /// </summary>
    public enum SupportFileType
    {
        /// <summary>すべてのファイル</summary>
        AllFiles = 0x0001,
        /// <summary>EOLファイルのみ対象</summary>
        FinishedFiles = 0x0002,
    }

    /// <summary>
    /// サポートフラグ
    /// </summary>
    public enum SupportFlag
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>サポート情報あり</summary>
        Support = 0x0001,
    }

    /// <summary>
    /// サポート録音フォーマット
    /// </summary>
    public enum SupportFormat
    {
        /// <summary>
        /// SupportFormat holds fifteen single bits from 0x0001 to 0x4000, so every format together
        /// is 0x7FFF. The first five (DssLP 0x01, DssSP 0x02, DssQP 0x04, DssALP 0x08, DssASP 0x10)
        /// sit on the same bits as in SupportRecMode and SuppotEncoderFormat; from 0x20 up the
        /// meanings differ, for example 0x20 is WmaStandard here but WmaLP in SupportRecMode.
        /// </summary>
        DssLP = 0x0001,
        DssSP = 0x0002,
        DssQP = 0x0004,
        DssALP = 0x0008,
        DssASP = 0x0010,
        /// <summary>
        /// The four Wma* members are separate bits from 0x20 to 0x100, so a test for any WMA
        /// support must OR together the ones that apply.
        /// </summary>
        WmaStandard = 0x0020,
        WmaMinoza = 0x0040,
        WmaDrmPD = 0x0080,
        WmaDrmJANUS = 0x0100,
        /// <summary>
        /// Mp3 (0x0200) and Mp3Pro (0x0400) are separate bits; one being set says nothing about the
        /// other.
        /// </summary>
        Mp3 = 0x0200,
        Mp3Pro = 0x0400,
        AAC = 0x0800,
        OGGVorbis = 0x1000,
        /// <summary>
        /// audible is the only lowercase member name here, so lookups by name must match that case
        /// or ignore case.
        /// </summary>
        audible = 0x2000,
        /// <summary>
        /// PCM is the top bit, 0x4000; the enum is int-based and bits from 0x8000 up are not
        /// assigned.
        /// </summary>
        PCM = 0x4000,
    }

    /// <summary>
    /// サポート言語
    /// </summary>
    public enum SupportLanguage
    {
        /// <summary>日本語</summary>
        Japanese = 0x0001,
        /// <summary>English</summary>
        English = 0x0002,
        /// <summary>Français</summary>
        French = 0x0004,
        /// <summary>Deutsch</summary>
        German = 0x0008,
        /// <summary>Italiano</summary>
        Italian = 0x0010,
        /// <summary>Español</summary>
        Spanish = 0x0020,
        /// <summary>Русский</summary>
        Russian = 0x0040,
        /// <summary>中文</summary>
        Chinese = 0x0080,
        /// <summary>Polski</summary>
        Polish = 0x0100,
        /// <summary>Ceský</summary>
        Czech = 0x0200,
        /// <summary>Svenska</summary>
        Swedish = 0x0400,
        /// <summary>Dansk</summary>
        Danish = 0x0800,
        /// <summary>Nederlands</summary>
        Dutch = 0x1000,
        /// <summary>Português</summary>
        Brazilian = 0x2000,
    }

    /// <summary>
    /// ミュージックモード機能情報の情報
    /// </summary>
    public enum SupportMediaChange
    {
        /// <summary>Internal : Eva(1GB)</summary>
        InternalMedia = 0x0001,
        /// <summary>Eva(microSDカード)</summary>
        MicroSDCard = 0x0001,
        /// <summary>Removal : Eva(512MB)</summary>
        Removable = 0x0002,
        /// <summary>Eva(SDカード)</summary>
        SDCard = 0x0002,
    }

    /// <summary>
    /// ミュージックモード機能情報の情報
    /// </summary>
    public enum SupportMusicFuncInc
    {
        /// <summary>Root</summary>
        Root = 0x0001,
        /// <summary>DSSフォルダ(非公開機能)</summary>
        DSSFolderX = 0x0002,
        /// <summary>Music</summary>
        Music = 0x0004,
        /// <summary>audible</summary>
        Audible = 0x0008,
    }

    /// <summary>
    /// ミュージックモード再生情報表示情報の情報
    /// </summary>
    public enum SupportMusicModePlay
    {
        /// <summary>経過時間</summary>
        PlaybackTime = 0x0001,
        /// <summary>シークバー</summary>
        SeekBar = 0x0002,
        /// <summary>ファイル長</summary>
        FileLength = 0x0004,
        /// <summary>ファイル名</summary>
        FileName = 0x0008,
        /// <summary>曲情報</summary>
        FileInfo = 0x0010,
        /// <summary>残り時間カウントダウン</summary>
        SupportCountDown = 0x8000,
    }

    /// <summary>
    /// サポートオプション情報
    /// </summary>
    public enum SupportOptionInf
    {
        /// <summary>Administration Kit(フットスイッチ経由の設定変更可能)</summary>
        AdministrationKit = 0x0001,
        /// <summary>ドングル機能(フットスイッチ経由の指紋認証サポート対象)</summary>
        DongleFunction = 0x0002
    }

    /// <summary>
    /// サポート再生モード
    /// </summary>
    public enum SupportPlayMode
    {
        /// <summary>File Play</summary>
        File = 0x0001,
        /// <summary>File Repeat</summary>
        FileRepeat = 0x0002,
        /// <summary>Folder Play</summary>
        Folder = 0x0004,
        /// <summary>Folder Repeat</summary>
        FolderRepeat = 0x0008,
        /// <summary>All Play</summary>
        All = 0x0010,
        /// <summary>All Repeat</summary>
        AllRepeat = 0x0020,
    }

    /// <summary>
    /// Podcast情報
    /// </summary>
    public enum SupportPodCastInf
    {
        /// <summary>Podcastフォルダ</summary>
        PodcastFolder = 0x0001,
    }

    /// <summary>
    /// Bits follow 1 &lt;&lt; PowerSaveTimer value, so Off has a bit of its own (0x0001) and is not
    /// zero; a mask of 0 means no timer setting is supported at all, not even Off.
    /// </summary>
    public enum SupportPowerSaveTimer
    {
        Off = 0x0001,
        Min5 = 0x0002,
        Min10 = 0x0004,
        Min20 = 0x0008,
        Min30 = 0x0010,
        Hour1 = 0x0020,
        /// <summary>
        /// Hour2 at 0x0040 makes the full set 0x007F.
        /// </summary>
        Hour2 = 0x0040,
    }

    /// <summary>
    /// Bits follow 1 &lt;&lt; RecFunction: OverWrite (0) gives 0x0001, Append (1) gives 0x0002,
    /// Insert (2) gives 0x0004.
    /// </summary>
    public enum SupportRecFunction
    {
        OverWrite = 0x0001,
        Append = 0x0002,
        /// <summary>
        /// Insert at 0x0004 makes the full set 0x0007.
        /// </summary>
        Insert = 0x0004,
    }

    /// <summary>
    /// サポート録音モード
    /// </summary>
    public enum SupportRecMode : uint
    {
        /// <summary>DSS LP</summary>
        DssLP = 0x00000001,
        /// <summary>DSS SP</summary>
        DssSP = 0x00000002,
        /// <summary>DSS QP</summary>
        DssQP = 0x00000004,
        /// <summary>DSS ALP(Direct Rec、フットスイッチ専用、非公開)</summary>
        DssALP = 0x00000008,
        /// <summary>
        /// DssASP (0x10) ends the DSS group, whose five bits match SupportFormat and
        /// SuppotEncoderFormat.
        /// </summary>
        DssASP = 0x00000010,
        /// <summary>
        /// Each S-prefixed WMA bit is its plain partner shifted left by four: WmaLP 0x20 to WmaSLP
        /// 0x200, WmaSP 0x40 to WmaSSP 0x400, WmaHQ 0x80 to WmaSHQ 0x800, WmaXQ 0x100 to WmaSXQ
        /// 0x1000.
        /// </summary>
        WmaLP = 0x00000020,
        WmaSP = 0x00000040,
        WmaHQ = 0x00000080,
        WmaXQ = 0x00000100,
        WmaSLP = 0x00000200,
        WmaSSP = 0x00000400,
        WmaSHQ = 0x00000800,
        WmaSXQ = 0x00001000,
        /// <summary>
        /// The 16-bit PCM stereo bits are the mono bits shifted left by three: 44 kHz 0x2000 to
        /// 0x10000, 48 kHz 0x4000 to 0x20000, 96 kHz 0x8000 to 0x40000.
        /// </summary>
        Pcm44kHz16bitMono = 0x00002000,
        Pcm48kHz16bitMono = 0x00004000,
        Pcm96kHz16bitMono = 0x00008000,
        Pcm44kHz16bitStereo = 0x00010000,
        Pcm48kHz16bitStereo = 0x00020000,
        Pcm96kHz16bitStereo = 0x00040000,
        /// <summary>
        /// The WMV bits (0x80000 and 0x100000) are named WmvLP and WmvSP with a capital P, unlike
        /// WmvLp and WmvSp in RecMode.
        /// </summary>
        WmvLP = 0x00080000,
        WmvSP = 0x00100000,
        /// <summary>
        /// The MP3 bits run from 0x200000 to 0x2000000, the four stereo rates first and mono 64
        /// kbps last.
        /// </summary>
        Mp3Stereo128kbps = 0x00200000,
        Mp3Stereo192kbps = 0x00400000,
        Mp3Stereo256kbps = 0x00800000,
        Mp3Stereo320kbps = 0x01000000,
        Mp3Mono64kbps = 0x02000000,
        /// <summary>
        /// Wma160kbpsStereo (0x04000000) is apart from the eight WMA bits above, so a WMA test
        /// built from those does not cover it.
        /// </summary>
        Wma160kbpsStereo = 0x04000000,
        /// <summary>
        /// The remaining PCM modes take the top five bits, 0x08000000 to 0x80000000.
        /// </summary>
        Pcm44kHz24bitStereo = 0x08000000,
        Pcm48kHz24bitStereo = 0x10000000,
        Pcm88kHz16bitStereo = 0x20000000,
        Pcm88kHz24bitStereo = 0x40000000,
        /// <summary>
        /// 0x80000000 does not fit in int, which is why this enum is uint; an unchecked cast of a
        /// mask holding this bit to int makes it negative. All 32 bits are now assigned and the
        /// full set is 0xFFFFFFFF, so another mode would need a wider underlying type such as
        /// ulong.
        /// </summary>
        Pcm96kHz24bitStereo = 0x80000000,
    }

    /// <summary>
    /// サポート感度モード
    /// </summary>
    public enum SupportRecSensitivityMode
    {
        /// <summary>ディクテーション</summary>
        Dictation = 0x0001,
        /// <summary>カンファレンス</summary>
        Conference = 0x0002,
        /// <summary>レクチャー</summary>
        Lecture = 0x0004,
        /// <summary>クローズトーク</summary>
        CloseTalk = 0x0008,
    }

    /// <summary>
    /// スケジュール情報
    /// </summary>
    public enum SupportSchedule
    {
        /// <summary>毎日</summary>
        Evelyday = 0x0001,
        /// <summary>毎週月曜</summary>
        Monday = 0x0002,
        /// <summary>毎週火曜</summary>
        Tuesday = 0x0004,
        /// <summary>毎週水曜</summary>
        Wednesday = 0x0008,
        /// <summary>毎週木曜</summary>
        Thursday = 0x0010,
        /// <summary>毎週金曜</summary>
        Friday = 0x0020,
        /// <summary>毎週土曜</summary>
        Saturday = 0x0040,
        /// <summary>毎週日曜</summary>
        Sunday = 0x0080,
        /// <summary>毎週月曜～金曜</summary>
        MonToFri = 0x0100,
        /// <summary>毎週月曜～土曜</summary>
        MonToSat = 0x0200,
        /// <summary>指定日</summary>
        Date = 0x0400,
        /// <summary>一度だけ</summary>
        Once = 0x0800,
    }

    /// <summary>
    /// サポートする設定モード
    /// </summary>
    public enum SupportSetModeKind
    {
        /// <summary>ストレージモードへの設定</summary>
        Storage = 0x0001,
        /// <summary>HID/Audioへの設定</summary>
        HIDAudio = 0x0002,
        /// <summary>HIDモードへの設定</summary>
        HID = 0x0004,
        /// <summary>Compositeモードへの設定</summary>
        Composite = 0x0008,
    }

    /// <summary>
    /// スライダー情報
    /// </summary>
    public enum SupportSliderType
    {
        /// <summary>Type-A</summary>
        TypeA = 0x0001,
        /// <summary>Type-B</summary>
        TypeB = 0x0002,
        /// <summary>Type-C</summary>
        TypeC = 0x0004,
    }

    /// <summary>
    /// サポート記録メディア形式
    /// </summary>
    public enum SupportStorageFormat
    {
        /// <summary>
        /// Four single bits, 0x01 to 0x08, so the full set is 0x0F.
        /// </summary>
        MP3 = 0x0001,
        WMA = 0x0002,
        AAC = 0x0004,
        RealG2 = 0x0008,
    }

    /// <summary>
    /// マイクセンス変更タイミング
    /// </summary>
    public enum SupportTiming
    {
        /// <summary>パワーオン時の入・切操作を行う</summary>
        PowerOn = 0x0001,
        /// <summary>パワーオン時とスリープからのリターン時に行う</summary>
        PowerOnAndSleepOut = 0x0002,
    }

    /// <summary>
    /// USBクラス情報
    /// </summary>
    public enum SupportUSBClassInf
    {
        /// <summary>ベンダー</summary>
        Vender = 0x0001,
        /// <summary>ストレージ</summary>
        Storage = 0x0002,
        /// <summary>オーディオ</summary>
        Audio = 0x0004,
        /// <summary>HID</summary>
        HID = 0x0008,
    }

    /// <summary>
    /// ボイスモード再生時情報
    /// </summary>
    public enum SupportVoiceModePlay
    {
        /// <summary>再生時間</summary>
        PlaybackTime = 0x0001,
        /// <summary>シークバー</summary>
        SeekBar = 0x0002,
        /// <summary>録音長</summary>
        FileLength = 0x0004,
        /// <summary>ファイル名</summary>
        FileName = 0x0008,
        /// <summary>タグ情報</summary>
        TagInfo = 0x0010,
        /// <summary>録音年月日</summary>
        RecDate = 0x0020,
        /// <summary>録音時刻</summary>
        RecTime = 0x0040,
        /// <summary>録音年月日時刻</summary>
        RecDateTime = 0x0080,
        /// <summary>コメント</summary>
        Comment = 0x0100,
        /// <summary>録音残量時間</summary>
        RemainingRecordingTime = 0x0200,
        /// <summary>業務区分</summary>
        Worktype = 0x0400,
        /// <summary>時計表示</summary>
        TIME = 0x0800,
        /// <summary>再生残量時間カウントダウン</summary>
        SupportCountDown = 0x8000,
    }

    /// <summary>
    /// ボイスモード録音時情報
    /// </summary>
    public enum SupportVoiceModeRec
    {
        /// <summary>レベルメーター</summary>
        LevelMeter = 0x0001,
        /// <summary>メモリーバー</summary>
        MemoryBar = 0x0002,
        /// <summary>録音経過時間</summary>
        RecordingTime = 0x0004,
        /// <summary>録音残量時間</summary>
        RemainingRecordingTime = 0x0008,
    }

    /// <summary>
    /// サポートWOW技術
    /// </summary>
    public enum SupportWowTechnology
    {
        /// <summary>SRS 3D</summary>
        Srs3D = 0x0001,
        /// <summary>TruBass</summary>
        TruBass = 0x0002,
        /// <summary>Focus</summary>
        Focus = 0x0004,
    }

    /// <summary>
    /// 対応エンコーダーフォーマット
    /// </summary>
    public enum SuppotEncoderFormat
    {
        /// <summary>DSS LP</summary>
        DssLP = 0x0001,
        /// <summary>DSS SP</summary>
        DssSP = 0x0002,
        /// <summary>DSS QP</summary>
        DssQP = 0x0004,
        /// <summary>DSS ALP(Direct Rec、フットスイッチ専用、非公開)</summary>
        DssALP = 0x0008,
        /// <summary>
        /// DssASP at 0x0010 ends the DSS bits, which match those in SupportFormat and
        /// SupportRecMode.
        /// </summary>
        DssASP = 0x0010,
        /// <summary>
        /// Wma (0x0011) and Wmv (0x0012) count on by one instead of doubling, so they are not
        /// single bits: 0x0011 has the DssLP and DssASP bits set. Compare these two with == and the
        /// DSS members with &amp;, because an &amp; test for DssLP also matches Wma.
        /// </summary>
        Wma = 0x0011,
        /// <summary>
        /// Wmv (0x0012) shares its bits with DssSP (0x02) and DssASP (0x10) in the same way.
        /// </summary>
        Wmv = 0x0012,
    }

    /// <summary>
    /// タイム表示形式
    /// </summary>
    public enum TimeFormat
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>12時間表示</summary>
        Time12 = 0x00,
        /// <summary>24時間表示</summary>
        Time24 = 0x01,
    }

    /// <summary>
    /// マイクセンス変更タイミング
    /// </summary>
    public enum Timing
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>パワーオン時の入・切操作を行う</summary>
        PowerOn = 0x00,
        /// <summary>パワーオン時とスリープからのリターン時に行う</summary>
        PowerOnAndSleepOut = 0x01,
    }

    /// <summary>
    /// ボイスガイド(再生)音量設定値
    /// </summary>
    public enum VoiceGuidVolume
    {
        /// <summary>小</summary>
        Low = 0x00,
        /// <summary>中</summary>
        Middle = 0x01,
        /// <summary>高</summary>
        High = 0x02,
    }

    /// <summary>
    /// 音声認識設定値
    /// </summary>
    public enum VoiceRecognitionSetting : byte
    {
    }

    /// <summary>
    /// ボリュームコントロール設定値
    /// </summary>
    public enum VolumeControl : uint
    {
        /// <summary>未サポート</summary>
        UnSupport = 250,
        /// <summary>無効</summary>
        Disable = 0x00,
    }

    /// <summary>
    /// 音楽再生時のWOWパラメータ設定値
    /// </summary>
    public enum WowParameter : byte
    {
    }
}
