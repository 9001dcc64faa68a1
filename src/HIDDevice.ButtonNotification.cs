/*
 * Receives button-change callbacks from the device interface, converts the first two parameters
 * into a ButtonEventArgs and queues it to the subscribed handlers on a thread-pool thread. A gate
 * delegate set by the owner can drop callbacks before anything is queued. A busy flag is true for
 * the duration of each callback, so the owner can wait on it before unregistering.
 */
using System;
using System.Collections.Generic;
using weltaro;
using System.Diagnostics;
using System.Threading;

namespace DSS.DeviceOperation
{
    public partial class HIDDevice
    {
        /// <summary>ボタン状態変更通知の受信</summary>
        private class ButtonNotification : IOLDMButtonNotification
        {
            /// <summary>ボタン通知の開始・終了種別</summary>
            private enum ButtonNotifyStartEndKind
            {
                /// <summary>開始</summary>
                Start = 1,
                /// <summary>終了</summary>
                End = 2
            }

            /// <summary>ボタン変更通知</summary>
            /// <param name="e">ボタンイベント引数</param>
            public delegate void DelegateButtonEventNotify(Object e);

            /// <summary>ボタン変更通知</summary>
            private DelegateButtonEventNotify buttonEventNotify;
            /// <summary>ボタン変更を通知するイベント(内部処理用)</summary>
            public event HIDDevice.ButtonNotification.DelegateButtonEventNotify ButtonEventNotify { add { DelegateButtonEventNotify current = buttonEventNotify; DelegateButtonEventNotify expected; do { expected = current; DelegateButtonEventNotify updated = (DelegateButtonEventNotify)Delegate.Combine(current, value); current = System.Threading.Interlocked.CompareExchange(ref buttonEventNotify, updated, expected); } while (current != expected); } remove { DelegateButtonEventNotify current = buttonEventNotify; DelegateButtonEventNotify expected; do { expected = current; DelegateButtonEventNotify updated = (DelegateButtonEventNotify)Delegate.Remove(current, value); current = System.Threading.Interlocked.CompareExchange(ref buttonEventNotify, updated, expected); } while (current != expected); } }

            /// <summary>ボタン処理中は<c>true</c></summary>
            private bool buttonEventProcess;

            /// <summary>ボタンイベント許可判定</summary>
            /// <returns>許可する場合<c>true</c></returns>
            public delegate bool DelegateIsButtonEvent();

            /// <summary>ボタンイベント許可判定</summary>
            private DelegateIsButtonEvent IsButtonEvent;
            /// <summary>
            /// Write-only setter for the gate; while it is null, every callback is allowed through.
            /// </summary>
            public DelegateIsButtonEvent IsButtonEventAllow { set { IsButtonEvent = value; } }

            /// <summary>ボタン処理中かどうか</summary>
            public bool isButtonEventProcess { get { return buttonEventProcess; } }

            /// <summary>ボタン状態変更通知</summary>
            void IOLDMButtonNotification.OnButtonChange(uint Param1, uint Param2, uint Param3)
            {
                // Set before the gate is consulted so that an unregister loop polling
                // isButtonEventProcess treats the callback as in progress; the flag is cleared
                // after the catch, so it also resets when the gate, the casts or queueing throws.
                buttonEventProcess = true;
                try
                {
                    // The gate is checked on every callback; when the owner's release flag is set,
                    // the callback returns here without building any arguments.
                    if (IsButtonEvent == null || IsButtonEvent())
                    {

                        // With no subscriber the callback does nothing beyond toggling the busy
                        // flag.
                        if (buttonEventNotify != null)
                        {
                            // 取得したパラメータをボタン通知イベント用引数に変換
                            ButtonEventArgs param = new ButtonEventArgs((ButtonNotifyButtonKind)Param1, (ButtonNotifyEventKind)Param2);
                            // Delivery is queued to the thread pool, so subscribers run after this
                            // method has returned and the busy flag may already be false when they
                            // execute.
                            Trace.WriteLine("Button( " + param.ButtonMessage.ToString() + " ) : " + param.EventType.ToString());

                            // ボタン変更通知のデリゲートにデータを送信
                            ThreadPool.QueueUserWorkItem(new WaitCallback(buttonEventNotify), param);
                        }
                    }
                }
                catch (Exception) { }
                buttonEventProcess = false;
            }
        }
    }
}
