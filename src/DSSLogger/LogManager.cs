/*
 * Hands out one file logger per component type, cached in a dictionary so that repeated calls
 * share an instance. Each logger appends timestamped single-line entries to a file named after the
 * component in a DSSLog folder under local application data. Writes are serialized per instance by
 * its own lock, which is taken only around the file I/O. Any failure while writing is swallowed,
 * so a logging call never throws to its caller, and the entry is lost.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DSS.DSSLogger
{
    /// <summary>
    /// ログ管理クラス
    /// </summary>
    public static class LogManager
    {
        // コンポーネントごとのロガー
        private static readonly Dictionary<ComponentType, IDssLog> loggers = new Dictionary<ComponentType, IDssLog>();

        /// <summary>
        /// コンポーネントのファイルロガーを取得する
        /// <remarks>
        /// &lt;LocalApplicationData&gt;/DSSLog/&lt;component&gt;.log に1行ずつ追記する
        /// </remarks>
        /// </summary>
        /// <param name="component">コンポーネント種別</param>
        /// <returns>ロガー</returns>
        public static IDssLog GetFileLogger(ComponentType component)
        {
            // Locking the dictionary makes the lookup and add one step; without it two threads
            // could both miss, and the second Add would throw for a duplicate key.
            lock (loggers)
            {
                IDssLog logger;
                if (!loggers.TryGetValue(component, out logger))
                {
                    string folder = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DSSLog");
                    // Only the path is stored here, and nothing touches the disk until the first
                    // write; for example, a component whose name is Foo logs to DSSLog\Foo.log.
                    logger = new FileLogger(Path.Combine(folder, component.ToString() + ".log"));
                    loggers.Add(component, logger);
                }
                return logger;
            }
        }

        /// <summary>
        /// ファイルに追記するロガー
        /// </summary>
        private class FileLogger : IDssLog
        {
            /// <summary>
            /// UTF-8 without a byte order mark, so the file gets no BOM.
            /// </summary>
            private static readonly Encoding encoding = new UTF8Encoding(false);
            private readonly string filePath;
            /// <summary>
            /// Because the cache gives one instance per component, this lock keeps entries to a
            /// component's file from interleaving within this process.
            /// </summary>
            private readonly object lockWrite = new object();

            public FileLogger(string filePath)
            {
                this.filePath = filePath;
            }

            public void Info(string className, string funcName, string message)
            {
                this.Write("INFO", className, funcName, message);
            }

            public void Error(string className, string funcName, string message)
            {
                this.Write("ERROR", className, funcName, message);
            }

            public void Debug(string className, string funcName, string message)
            {
                this.Write("DEBUG", className, funcName, message);
            }

            // 1行追記する（書けなくても呼び出し元には例外を返さない）
            private void Write(string level, string className, string funcName, string message)
            {
                // The line is built before taking the lock. A null message logs as empty text, and
                // newlines in the message become spaces so that each entry stays on one line.
                string line = string.Format(CultureInfo.InvariantCulture, "{0} [{1}] {2}.{3}: {4}{5}",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                    level, className, funcName, (message ?? "").Replace("\r\n", " ").Replace('\n', ' '), Environment.NewLine);
                lock (this.lockWrite)
                {
                    try
                    {
                        // Run on every write, so a deleted folder is recreated; this does nothing
                        // if the folder already exists.
                        Directory.CreateDirectory(Path.GetDirectoryName(this.filePath));
                        // The file is opened, appended to and closed on each call, so it is not
                        // held open between entries.
                        File.AppendAllText(this.filePath, line, encoding);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
