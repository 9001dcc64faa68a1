namespace DSS.DeviceOperation
{
    /// <summary>
    /// 処理結果コード
    /// <remarks>
    /// 各クラスは版ごとに異なる綴りで結果を返す。
    /// 成功は全ての綴りで 0。呼び出し側が呼び出し先の返さない名前で判定している
    /// 箇所は、同じ意味の名前どうしを同じ値にしている。
    /// </remarks>
    /// </summary>
    public enum ResultCode
    {
        #region 成功
        /// <summary>成功</summary>
        Success = 0x0000,
        /// <summary>成功（StorageDevice / ODIDevice）</summary>
        SUCCESS = Success,
        /// <summary>成功（Device）</summary>
        MINOZA_SUCCESS = Success,
        /// <summary>成功（AudioDevice / DealerOption）</summary>
        RES_OK = Success,
        /// <summary>成功（ClassicSystemInformation）</summary>
        NoError = Success,
        /// <summary>成功（SystemInformationSinceVer3）</summary>
        Sucsess = Success,
        /// <summary>成功（HIDDevice）</summary>
        CODE_S_OK = Success,
        #endregion

        #region Device
        /// <summary>予期しないエラー</summary>
        ERR_GENERAL_UNEXPECTED = 0x0101,
        /// <summary>デバイスマネージャ未初期化</summary>
        ERR_DEVMGR_UNINITIALIZED = 0x0102,
        /// <summary>デバイス未接続（モード変更中）</summary>
        ERR_DEVICE_NOT_CONNECTED = 0x0103,
        /// <summary>対応していない機器</summary>
        ERR_NON_COMPATIBLE_DEVICE = 0x0104,
        /// <summary>引数が範囲外</summary>
        ERR_INVALID_ARG_RANGE = 0x0105,
        /// <summary>デバイスは既に切断・変更済み</summary>
        ERR_INFO_DEVICE_ALREADY_CHANGED = 0x0106,
        /// <summary>HIDモードでない（マイク・スピーカーを持たない）</summary>
        ERR_INFO_DEVICE_NOT_COMPOSITE = 0x0107,
        /// <summary>マイク・スピーカーのマッチング待ち</summary>
        ERR_INFO_ALREADY_SET = 0x0108,
        /// <summary>値が未設定</summary>
        ERR_INFO_VALUE_NOT_SET = 0x0109,
        #endregion

        #region DeviceController
        /// <summary>マイク・スピーカーを持てない機器（= ERR_INFO_DEVICE_NOT_COMPOSITE）</summary>
        ErrNG = ERR_INFO_DEVICE_NOT_COMPOSITE,
        /// <summary>マッチング待ちで対象デバイス未検出（= ERR_INFO_ALREADY_SET）</summary>
        NoFindTargetDevice = ERR_INFO_ALREADY_SET,
        #endregion

        #region ODIDevice
        /// <summary>致命的エラー</summary>
        ERR_FATAL = 0x0201,
        /// <summary>予期しないエラー</summary>
        ERR_UNEXPECTED = 0x0202,
        #endregion

        #region StorageDevice
        /// <summary>未サポート</summary>
        JUDGE_NO_SUPPORT = 0x0301,
        /// <summary>パラメータ不正</summary>
        JUDGE_PARAMETER_FAILURE = 0x0302,
        /// <summary>パラメータがnull</summary>
        JUDGE_PARAMETER_NULL = 0x0303,
        /// <summary>デバイスのフォーマット判定失敗</summary>
        JUDGE_DEVICE_FORMAT_FAILURE = 0x0304,
        /// <summary>データ取得失敗</summary>
        GET_DATA_FAILURE = 0x0305,
        /// <summary>データ設定失敗</summary>
        SET_DATA_FAILURE = 0x0306,
        /// <summary>操作失敗</summary>
        OPERATION_FAILD = 0x0307,
        #endregion

        #region AudioDevice / DealerOption
        /// <summary>デバイスのインターフェイス未取得</summary>
        DEVICE_OPEN_ERROR = 0x0401,
        /// <summary>未サポートのメソッド</summary>
        NOT_SUPPORT_METHOD = 0x0402,
        /// <summary>パラメータ不正</summary>
        INVALID_PARAMETER = 0x0403,
        /// <summary>予期しないエラー</summary>
        UNEXPECTED_ERROR = 0x0404,
        /// <summary>デバイスマネージャで例外発生</summary>
        DVMGR_CAUGHT_EXCEPTION = 0x0405,
        #endregion

        #region HIDDevice
        /// <summary>一般エラー</summary>
        CODE_E_GENERAL_ERROR = 0x0501,
        /// <summary>HIDインターフェイス未登録</summary>
        ClientOryxDirectrec_NO_READER_REGISTERED = 0x0502,
        #endregion

        #region DirectrecDevice
        /// <summary>インターフェイス未サポート</summary>
        UnSupportInterFace = 0x0601,
        /// <summary>メソッド未サポート</summary>
        UnSupportMethod = 0x0602,
        /// <summary>予期しないエラー</summary>
        UnExpected = 0x0603,
        /// <summary>機能情報の取得失敗</summary>
        GetFunctionInfoFailed = 0x0604,
        /// <summary>該当なし</summary>
        NotFound = 0x0605,
        /// <summary>パラメータ不正</summary>
        InvalidParameter = 0x0606,
        #endregion

        #region RecorderInformation
        /// <summary>パラメータ不正・インターフェイス未取得</summary>
        IllegalParam = 0x0701,
        /// <summary>録音アイコンデータ取得エラー</summary>
        DevDLLRecordIconDataError = 0x0702,
        #endregion

        #region ClassicSystemInformation
        /// <summary>デバイス未接続</summary>
        NotConnectedToDevice = 0x0801,
        /// <summary>動作状態による不正なタイミング（未サポート等）</summary>
        BadTimingDueToOperationStatus = 0x0802,
        /// <summary>反映時の不正なタイミング（デバイス動作中等）</summary>
        BadTimingAtFlushing = 0x0803,
        /// <summary>パラメータが範囲外</summary>
        OutOfRangeParameters = 0x0804,
        /// <summary>null参照</summary>
        NullReferenceError = 0x0805,
        /// <summary>SDKからのエラー応答</summary>
        ErrorResponseFromSDK = 0x0806,
        /// <summary>取得失敗</summary>
        GettingUnsuccessful = 0x0807,
        /// <summary>設定失敗</summary>
        SettingUnsuccessful = 0x0808,
        #endregion

        #region SystemInformationSinceVer3
        /// <summary>引数がnull</summary>
        ArgumentNull = 0x0901,
        /// <summary>設定がロックされている</summary>
        LockError = 0x0902,
        /// <summary>SDKエラー</summary>
        SDKError = 0x0903,
        /// <summary>SDK取得エラー</summary>
        SDKGetError = 0x0904,
        /// <summary>SDK反映エラー</summary>
        SDKFlushError = 0x0905,
        /// <summary>録音機へは反映したがDSSバイナリへの書き込みに一部失敗</summary>
        OlympusFlushError = 0x0906,
        #endregion
    }
}
