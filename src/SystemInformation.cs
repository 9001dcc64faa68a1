/*
 * Wraps a device-information COM interface and builds two settings helpers from it: one over
 * IOLDMGeneralMenuInfo3 and one over IOLDMBasicGeneralSetting2, each fetched through
 * QueryODIInterface. The constructor stores the interface and recorder information, then creates
 * both helpers. Either helper stays null when the device interface is null or its query fails.
 * Author-ID and active-media change notifications raised by the helpers are relayed through this
 * class's own events, with this object as the sender. Dispose releases both helpers and clears
 * them.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace DSS.DeviceOperation
{
    public class SystemInformation
    {
        /// <summary>
        /// デバイス情報インターフェイスポインタ
        /// </summary>
        private weltaro.IOLDMMinozaDeviceInfo2 olympusInterface;

        /// <summary>
        /// DVR‐S1互換一般メニュークラス
        /// </summary>
        private ClassicSystemInformation classicSystemInfoClass;

        /// <summary>
        /// D3以降一般メニュークラス
        /// </summary>
        private SystemInformationSinceVer3 system3InfoClass;

        /// <summary>
        /// レコーダー情報
        /// </summary>
        private RecorderInformation recorderInformationClass;

        /// <summary>
        /// DVR‐S1互換一般メニュークラスの呼び出し
        /// </summary>
        public ClassicSystemInformation classicSystemInfo
        {
            get
            {
                return this.classicSystemInfoClass;
            }
        }

        /// <summary>
        /// D3以降一般メニュークラスの呼び出し
        /// </summary>
        public SystemInformationSinceVer3 system3Info
        {
            get
            {
                return this.system3InfoClass;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="olympusInfo">デバイス情報インターフェイスポインタ</param>
        /// <param name="recorderInformation">レコーダー情報</param>
        public SystemInformation(weltaro.IOLDMMinozaDeviceInfo2 olympusInfo, RecorderInformation recorderInformation)
        {
            // Both fields must be set before the Create calls, because those methods read them and
            // pass them into the helper constructors.
            this.olympusInterface = olympusInfo;
            this.recorderInformationClass = recorderInformation;
            //一般DVR操作を作成
            this.CreateClassicSystemInfo();
            //ミーティングレコーダー以降一般DVR操作を作成
            this.CreateSystem3Info();
        }

        /// <summary>
        /// DVR‐S1互換一般メニュークラスの作成
        /// </summary>
        private void CreateClassicSystemInfo()
        {
            // With no device interface this method does nothing, so classicSystemInfo stays null
            // and callers must check for null.
            if (this.olympusInterface != null)
            {
                IntPtr generalMenuInfoPtr = IntPtr.Zero;
                bool getInterface = false;
                weltaro.IOLDMGeneralMenuInfo3 generalMenuInfoTemp = null;

                getInterface = this.GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMGeneralMenuInfo3, out generalMenuInfoPtr);
                if (getInterface && generalMenuInfoPtr != IntPtr.Zero)
                {
                    // GetObjectForIUnknown returns a wrapper that holds its own reference. The raw
                    // pointer is released right after, and only the wrapper is used from here on.
                    generalMenuInfoTemp = (weltaro.IOLDMGeneralMenuInfo3)Marshal.GetObjectForIUnknown(generalMenuInfoPtr);
                    Marshal.Release(generalMenuInfoPtr);
                }
                if (generalMenuInfoTemp != null)
                {
                    this.classicSystemInfoClass = new ClassicSystemInformation(this.olympusInterface, generalMenuInfoTemp, this.recorderInformationClass);
                }
                // Handlers are attached only when the helper was actually built. The author-ID
                // relay is attached without further conditions.
                if (this.classicSystemInfo != null)
                {
                    this.classicSystemInfo.AuthorIDChangeNotify += new ClassicSystemInformation.DelegateAuthorIDChangeNotify(this.OnChangeAuthorID);

                    MediaSetting currentMedia = MediaSetting.UnSupport;
                    // The active-media relay is attached only when the helper reports a supported
                    // medium. If GetActiveMedia leaves UnSupport, media changes from this helper
                    // are never forwarded.
                    this.classicSystemInfo.GetActiveMedia(out currentMedia);
                    if (currentMedia != MediaSetting.UnSupport)
                    {
                        this.classicSystemInfo.ActiveMediaChangeNotify += new ClassicSystemInformation.DelegateChangeActiveMedia(this.OnChangeActiveMedia);
                    }
                }
            }
        }

        /// <summary>
        /// D3以降一般メニュークラスの作成
        /// </summary>
        private void CreateSystem3Info()
        {
            // The same pattern as CreateClassicSystemInfo, applied to the basic-setting interface.
            // On failure, system3Info stays null.
            if (this.olympusInterface != null)
            {
                IntPtr basicGeneralSettingPtr = IntPtr.Zero;
                bool getInterface = false;
                weltaro.IOLDMBasicGeneralSetting2 basicGeneralSettingTemp = null;

                getInterface = this.GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMBasicGeneralSetting2, out basicGeneralSettingPtr);
                if (getInterface && basicGeneralSettingPtr != IntPtr.Zero)
                {
                    basicGeneralSettingTemp = (weltaro.IOLDMBasicGeneralSetting2)Marshal.GetObjectForIUnknown(basicGeneralSettingPtr);
                    Marshal.Release(basicGeneralSettingPtr);
                }
                if (basicGeneralSettingTemp != null)
                {
                    this.system3InfoClass = new SystemInformationSinceVer3(this.olympusInterface, basicGeneralSettingTemp, this.recorderInformationClass);
                }
                if (this.system3Info != null)
                {
                    this.system3Info.AuthorIDChangeNotify += new SystemInformationSinceVer3.DelegateAuthorIDChangeNotify(this.OnChangeAuthorID);
                    // Unlike the classic path, the media relay is attached here without first
                    // checking the active medium.
                    this.system3Info.ActiveMediaChangeNotify += new SystemInformationSinceVer3.DelegateChangeActiveMedia(this.OnChangeActiveMedia);
                }
            }
        }

        /// <summary>
        /// SDKから各種クラスポインタを取得する処理
        /// </summary>
        /// <param name="id">各種クラスを特定IDを指定する</param>
        /// <param name="ptr">各種クラスのポインタ</param>
        /// <returns>取得できた場合true</returns>
        private bool GetInterfaceFromSDK(Guid id, out IntPtr ptr)
        {
            ptr = IntPtr.Zero;
            // Without a device interface, the method reports failure and the out pointer stays
            // zero.
            if (this.olympusInterface == null){ return false; }

            try
            {
                // The query's result is judged only by the pointer it writes. A zero pointer
                // counts as "not available", just like an exception.
                this.olympusInterface.QueryODIInterface(ref id, out ptr);
                if (ptr == IntPtr.Zero) { return false; }
                else { return true; }
            }
            catch (Exception)
            {
                // The pointer is reset so that a false result always comes with a zero pointer,
                // which is what both callers test.
                ptr = IntPtr.Zero;
                return false;
            }

        }

        /// <summary>
        /// 著者ID変更通知デリゲートタイプ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        public delegate void DelegateAuthorIDChangeNotify(object sender, AuthorIDChangeEventArgs e);

        /// <summary>
        /// 著者ID変更通知
        /// </summary>
        internal event DelegateAuthorIDChangeNotify AuthorIDChangeNotify;

        /// <summary>
        /// 著者ID変更通知実行
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void OnChangeAuthorID(object sender, AuthorIDChangeEventArgs e)
        {
            // With no subscribers the notification is dropped. The helper's sender is replaced by
            // this object, and the event arguments are passed on unchanged.
            if (this.AuthorIDChangeNotify != null)
            {
                this.AuthorIDChangeNotify(this, e);
            }
        }

        /// <summary>
        /// 記録媒体切替通知デリゲートタイプ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        public delegate void DelegateChangeActiveMedia(object sender, ActiveMediaChangeEventArgs e);

        /// <summary>
        /// 記録媒体切替通知デリゲート
        /// </summary>
        public event DelegateChangeActiveMedia ActiveMediaChangeNotify;

        /// <summary>
        /// 記録媒体切替通知実行
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void OnChangeActiveMedia(object sender, ActiveMediaChangeEventArgs e)
        {
            // Works like OnChangeAuthorID: the event is raised only when it has subscribers, and
            // this object is the sender.
            if (this.ActiveMediaChangeNotify != null)
            {
                this.ActiveMediaChangeNotify(this, e);
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        internal void Dispose()
        {
            // Each helper is disposed once and its field set to null. A second Dispose call
            // therefore does nothing, and both properties return null afterwards.
            if (this.classicSystemInfoClass != null)
            {
                this.classicSystemInfoClass.Dispose();
                this.classicSystemInfoClass = null;
            }
            if (this.system3InfoClass != null)
            {
                this.system3InfoClass.Dispose();
                this.system3InfoClass = null;
            }
        }

    }
}
