namespace DSS.DeviceOperation
{
    /// <summary>
    /// 設定の反映方法
    /// <remarks>
    /// ClassicSystemInformation は Immediate / Deferred、
    /// SystemInformationSinceVer3 は WithoutRecorderPowerReset / WithRecorderPowerReset で同じ選択を表す。
    /// </remarks>
    /// </summary>
    public enum UpdateOption
    {
        /// <summary>録音機の電源リセット後に反映する（Flush）</summary>
        Deferred = 0x00,
        /// <summary>すぐに反映する（Set）</summary>
        Immediate = 0x01,
        /// <summary>録音機の電源リセット後に反映する（Flush）</summary>
        WithRecorderPowerReset = Deferred,
        /// <summary>録音機の電源リセットなしで反映する（Set）</summary>
        WithoutRecorderPowerReset = Immediate,
    }
}
