namespace DSS.DSSLogger
{
    /// <summary>
    /// ログ出力インターフェイス
    /// </summary>
    public interface IDssLog
    {
        /// <summary>
        /// 情報ログの出力
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="funcName">メソッド名</param>
        /// <param name="message">メッセージ</param>
        void Info(string className, string funcName, string message);

        /// <summary>
        /// エラーログの出力
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="funcName">メソッド名</param>
        /// <param name="message">メッセージ</param>
        void Error(string className, string funcName, string message);

        /// <summary>
        /// デバッグログの出力
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="funcName">メソッド名</param>
        /// <param name="message">メッセージ</param>
        void Debug(string className, string funcName, string message);
    }
}
