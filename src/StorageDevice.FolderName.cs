/*
 * Checks a folder-name request against the connected recorder's limits, then writes the name
 * through the device interface and returns a ResultCode instead of throwing. The checks run in a
 * fixed order: interface present, folder number within VOICE1..VOICE7, folder count reported by
 * the ODI information objects, product-specific folder cap, and finally the name itself. The first
 * failing check decides the code. The length limit starts at the DVR value and is replaced by the
 * ODI value, then by the ODI Ver3 value, as more of odiDev's information objects are present.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DSS.DSSLogger;

namespace DSS.DeviceOperation
{
    public partial class StorageDevice
    {
        /// <summary>
        /// 指定ボリュームのフォルダ名を設定します。
        /// </summary>
        /// <param name="folderNo">フォルダ番号</param>
        /// <param name="volumeNo">ボリューム番号</param>
        /// <param name="name">フォルダ名</param>
        /// <returns>処理結果</returns>
        public ResultCode SetFolderName(DeviceVoiceFolderNo folderNo, byte volumeNo, string name)
        {
            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            if ((folderNo < DeviceVoiceFolderNo.VOICE1) || (folderNo > DeviceVoiceFolderNo.VOICE7))
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            // フォルダ名の最大長(DVRのみ)
            uint maxLen = DVR_FOLDER_NAME_LEN;

            if (odiDev != null)
            {
                // ODI(クラシック)
                maxLen = ODI_FOLDER_NAME_LEN;

                ResultCode rc;
                if ((odiDev.systemInfo != null) && (odiDev.systemInfo.system3Info != null))
                {
                    // ODI(Ver3以降)
                    maxLen = ODI_V3_FOLDER_NAME_LEN;

                    FolderPropertyList folderPropL = null;

                    rc = odiDev.systemInfo.system3Info.GetFolderPropertyList(out folderPropL);

                    // The Ver3 call reports success as Sucsess, which has the same value 0 as
                    // SUCCESS, so this comparison holds. If the list cannot be read, the count
                    // check is skipped rather than failed.
                    if ((rc == ResultCode.SUCCESS) && (folderPropL.numOfEntry < (byte)folderNo))
                    {
                        return ResultCode.JUDGE_PARAMETER_FAILURE;
                    }

                }

                if (odiDev.dealerOptionInfo != null)
                {
                    FunctionCustomizeInfo functionInfo = null;
                    rc = odiDev.dealerOptionInfo.GetFunctionCustomizeInfo(out functionInfo);

                    if ((rc == ResultCode.SUCCESS) && (functionInfo.maxVoiceFolder < (byte)folderNo))
                    {
                        return ResultCode.JUDGE_PARAMETER_FAILURE;
                    }
                }
            }

            if ((parentDeviceClass.GetProductID() == DM10_20_30ProductID) && (folderNo >= DeviceVoiceFolderNo.VOICE6))
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            // フォルダ名チェック(空文字不可、バイト数が最大長以内)
            if (name == null)
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            byte[] nameBuff = System.Text.Encoding.Default.GetBytes(name);
            // The limit counts bytes in the system default code page, not characters, so
            // multi-byte names reach maxLen sooner. An empty string gives zero bytes and is
            // rejected.
            if ((nameBuff.Length == 0) || (nameBuff.Length > maxLen))
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            try
            {
                dvrInterface[volumeNo, (byte)folderNo] = name;
            }
            catch (Exception)
            {
                // Every earlier step only validates, so when this write throws, nothing on the
                // device has been changed by this method.
                return ResultCode.OPERATION_FAILD;
            }

            return ResultCode.SUCCESS;
        }
    }
}
