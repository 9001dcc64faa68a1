namespace DSS.DSSLogger
{
    /// <summary>
    /// ログ出力先のコンポーネント種別（コンポーネントごとに1ファイル）
    /// </summary>
    public enum ComponentType
    {
        /// <summary>デバイス操作</summary>
        DeviceOperation,
        /// <summary>共通</summary>
        Common,
        /// <summary>DvStationライブラリ</summary>
        DssDvStationLib,
        /// <summary>DvStationライブラリ実装</summary>
        DssDvStationLibImpl,
        /// <summary>デバイスマネージャ</summary>
        DeviceManager,
        /// <summary>トレースログ</summary>
        TraceLoggger,
        /// <summary>システム</summary>
        SYSTEM,
        /// <summary>クラッシュ</summary>
        CRASH,
        /// <summary>ユーザーログ</summary>
        UsrLog,
        /// <summary>デバッグログ</summary>
        DebugLog,
        /// <summary>SP_007</summary>
        SP_007,
        /// <summary>AP_005</summary>
        AP_005,
    }
}
