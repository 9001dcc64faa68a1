/*
 * Writes caller-supplied settings for worktypes, author profiles, folder properties and function
 * buttons into their device interface objects, one property or list at a time. Each write sits in
 * its own try block and only sets a local error flag, so a failure does not stop the steps after
 * it. The caller sees just a pass/fail bool, and there is no rollback of settings already applied.
 * Each list is bounded by a maximum read from the interface first, and a null list leaves that
 * setting unchanged. The four Set...Data methods return true on success, while SetFunctionListData
 * returns true on error, so its results are OR-ed into the flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace DSS.DeviceOperation
{
    public partial class SystemInformationSinceVer3
    {
        #region ■ メソッド(Method) ■

        /// <summary>
        /// Worktypeの設定情報を設定します。
        /// </summary>
        /// <param name="workTypeInfo">Worktypeの設定情報</param>
        private bool SetWorkTypeListData(WorkTypeList workTypeInfo)
        {
            // Set by any failed or rejected step and turned into the return value only at the end,
            // so every setting below is still attempted after an earlier one fails.
            bool error = false;

            try
            {
                worktypeListInterface.Prompt = (byte)workTypeInfo.promptSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                worktypeListInterface.PromptLock = (byte)workTypeInfo.promptLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // Stays 0 if the read fails. Any non-empty list below then exceeds it, is flagged, and
            // is not written.
            ushort maxWorkTypeList = 0;
            try
            {
                maxWorkTypeList = worktypeListInterface.NumOfMaxWorktypeList;
            }
            catch (Exception)
            {
                error = true;
            }

            //仕事区分リスト設定
            if (workTypeInfo.workTypeNameList != null)
            {
                // The whole name list is validated before any entry is written, so one null or
                // over-long name rejects the list and leaves the device's names and entry count
                // untouched.
                bool check = true;
                if (workTypeInfo.workTypeNameList.Length > maxWorkTypeList)
                {
                    check = false;
                }
                else
                {
                    for (int i = 0; i < workTypeInfo.workTypeNameList.Length; i++)
                    {
                        if (workTypeInfo.workTypeNameList[i] == null)
                        {
                            check = false;
                            break;
                        }

                        // Length is measured in bytes of the system default code page, so names
                        // with multi-byte characters reach WORKTYPE_NAME_MAX_LEN with fewer
                        // characters.
                        byte[] asByte = Encoding.Default.GetBytes(workTypeInfo.workTypeNameList[i]);
                        if (asByte.Length > WORKTYPE_NAME_MAX_LEN)
                        {
                            check = false;
                            break;
                        }
                    }
                }

                if (check == false)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        // The entry count is written before the names. If this write fails, the
                        // names are still attempted and the error is kept.
                        worktypeListInterface.NumOfWorktypeListEntry = (ushort)workTypeInfo.workTypeNameList.Length;
                    }
                    catch (Exception)
                    {
                        error = true;
                    }

                    try
                    {
                        // One try block covers the whole loop, so the first failing entry stops
                        // the remaining ones, while entries already written stay written.
                        for (ushort i = 0; i < workTypeInfo.workTypeNameList.Length; i++)
                        {
                            worktypeListInterface[i] = workTypeInfo.workTypeNameList[i];
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            //バーコード操作リスト設定
            if (workTypeInfo.barcodeOptionList != null)
            {
                // Only the length is checked for barcode options; each value is written as its
                // byte cast, without a range check.
                if (workTypeInfo.barcodeOptionList.Length > maxWorkTypeList)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        for (ushort i = 0; i < workTypeInfo.barcodeOptionList.Length; i++)
                        {
                            worktypeListInterface.set_BarcodeOption(i, (byte)workTypeInfo.barcodeOptionList[i]);
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            //オプションアイテム設定(戻り値はtrueでエラー)
            bool optionItemError = SetOptionItemData(workTypeInfo, maxWorkTypeList);
            // maxWorkTypeList is passed on as the bound, including the 0 left by a failed read of
            // the maximum.
            if (optionItemError)
            {
                error = true;
            }

            try
            {
                worktypeListInterface.ActiveWorktypeList = workTypeInfo.activeWorkTypeList;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                worktypeListInterface.WorktypeLockSetting = (byte)workTypeInfo.workTypeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // False means at least one setting failed or was rejected; the other settings may
            // already have been applied.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AuthorProfileの設定情報を設定します。
        /// </summary>
        /// <param name="authorProfileInfo">AuthorProfileの設定情報</param>
        private bool SetAuthorProfileListData(AuthorProfileList authorProfileInfo)
        {
            bool error = false;

            try
            {
                authorProfileListInterface.PromptSetting = (byte)authorProfileInfo.promptSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                authorProfileListInterface.PromptLockSetting = (byte)authorProfileInfo.promptLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // Bounds both the ID list and the priority list. It stays 0 on a failed read, which
            // makes any non-empty list an error.
            ushort numOfMaxAuthorProfileList = 0;
            try
            {
                numOfMaxAuthorProfileList = authorProfileListInterface.NumOfMaxAuthorProfileList;
            }
            catch (Exception)
            {
                error = true;
            }

            //著者IDリスト設定
            if (authorProfileInfo.authorIDList != null)
            {
                // As with worktype names, every ID is checked first. Device.CheckAuthorID
                // returning false for any one of them rejects the whole list, so nothing is
                // written.
                bool check = true;
                if (authorProfileInfo.authorIDList.Length > numOfMaxAuthorProfileList)
                {
                    check = false;
                }
                else
                {
                    for (int i = 0; i < authorProfileInfo.authorIDList.Length; i++)
                    {
                        bool ret = Device.CheckAuthorID(authorProfileInfo.authorIDList[i], AUTHORID_MAX_LEN);
                        if (ret == false)
                        {
                            check = false;
                            break;
                        }
                    }
                }

                if (check == false)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        // The count is written before the IDs; a failure here does not stop the ID
                        // writes.
                        authorProfileListInterface.NumOfAuthorProfileListEntry = (ushort)authorProfileInfo.authorIDList.Length;
                    }
                    catch (Exception)
                    {
                        error = true;
                    }

                    try
                    {
                        // A single try covers the loop, so the first exception ends the remaining
                        // ID writes.
                        for (ushort i = 0; i < authorProfileInfo.authorIDList.Length; i++)
                        {
                            authorProfileListInterface[i] = authorProfileInfo.authorIDList[i];
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            //優先レベルリスト設定
            if (authorProfileInfo.priorityLevelList != null)
            {
                if (authorProfileInfo.priorityLevelList.Length > numOfMaxAuthorProfileList)
                {
                    error = true;
                }
                else
                {
                    // Unlike the ID list, priority levels are checked one by one. A value outside
                    // PRIORITY_LEVEL_MIN..PRIORITY_LEVEL_MAX is skipped and flagged, while valid
                    // values are still written, each in its own try.
                    for (ushort i = 0; i < authorProfileInfo.priorityLevelList.Length; i++)
                    {
                        byte priorityLevel = authorProfileInfo.priorityLevelList[i];
                        if ((priorityLevel < PRIORITY_LEVEL_MIN) || (priorityLevel > PRIORITY_LEVEL_MAX))
                        {
                            error = true;
                            continue;
                        }

                        try
                        {
                            authorProfileListInterface.set_PriorityLevel(i, priorityLevel);
                        }
                        catch (Exception)
                        {
                            error = true;
                        }
                    }
                }
            }

            try
            {
                authorProfileListInterface.ActiveAuthorProfileListEntry = authorProfileInfo.activeAuthorProfileList;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                authorProfileListInterface.AuthorProfileLockSetting = (byte)authorProfileInfo.authorProfileLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // False means at least one part failed, though the parts that succeeded stay applied.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// FolderPropertyの設定情報を設定します。
        /// </summary>
        /// <param name="folderPropertyInfo">FolderPropertyの設定情報</param>
        private bool SetFolderPropertyListData(FolderPropertyList folderPropertyInfo)
        {
            bool error = false;

            // Bounds every folder list below. It is left at 0 when the read fails, which turns any
            // non-empty list into an error.
            ushort numOfEntry = 0;
            try
            {
                numOfEntry = folderPropertyListInterface.NumOfEntry;
            }
            catch (Exception)
            {
                error = true;
            }

            //フォルダ設定
            if (folderPropertyInfo.folderPropertyList != null)
            {
                // Each list is handled on its own: one that is too long is rejected whole and
                // flagged, while the other lists are still written.
                if (folderPropertyInfo.folderPropertyList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        // One try covers the loop, so an exception on one folder stops the writes
                        // for the folders after it.
                        for (ushort i = 0; i < folderPropertyInfo.folderPropertyList.Length; i++)
                        {
                            folderPropertyListInterface[i] = (byte)folderPropertyInfo.folderPropertyList[i];
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            //フォルダ設定ロック
            if (folderPropertyInfo.folderPropertyLockSettingList != null)
            {
                if (folderPropertyInfo.folderPropertyLockSettingList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        for (ushort i = 0; i < folderPropertyInfo.folderPropertyLockSettingList.Length; i++)
                        {
                            folderPropertyListInterface.set_FolderPropertyLockSetting(i, (byte)folderPropertyInfo.folderPropertyLockSettingList[i]);
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            //フォルダ名
            if (folderPropertyInfo.folderNameList != null)
            {
                if (folderPropertyInfo.folderNameList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    for (ushort i = 0; i < folderPropertyInfo.folderNameList.Length; i++)
                    {
                        // A null name flags an error but skips only that folder; the loop goes on
                        // with the rest, each write in its own try.
                        if (folderPropertyInfo.folderNameList[i] == null)
                        {
                            error = true;
                            continue;
                        }

                        try
                        {
                            folderPropertyListInterface.set_FolderName(i, folderPropertyInfo.folderNameList[i]);
                        }
                        catch (Exception)
                        {
                            error = true;
                        }
                    }
                }
            }

            //割当業務（オーサ）：取得時は録音機の値-1(未割当は-1)
            if (folderPropertyInfo.assignedWorkTypeList != null)
            {
                if (folderPropertyInfo.assignedWorkTypeList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    for (ushort i = 0; i < folderPropertyInfo.assignedWorkTypeList.Length; i++)
                    {
                        // The device value is the list value plus one. Example: 4 is written as 5,
                        // and 254 becomes 255, the largest byte. 255 would need 256 and is
                        // rejected, as is any value below noAssignedWorktype. Rejected entries are
                        // skipped and flagged, and the loop continues.
                        int assignedWorkTypeInt = folderPropertyInfo.assignedWorkTypeList[i];
                        if ((assignedWorkTypeInt < FolderPropertyList.noAssignedWorktype) || (assignedWorkTypeInt + 1 > byte.MaxValue))
                        {
                            error = true;
                            continue;
                        }

                        try
                        {
                            folderPropertyListInterface.set_AssignedWorkType(i, (byte)(assignedWorkTypeInt + 1));
                        }
                        catch (Exception)
                        {
                            error = true;
                        }
                    }
                }
            }

            //フォルダ削除ロック
            if (folderPropertyInfo.deleteLockFlgList != null)
            {
                if (folderPropertyInfo.deleteLockFlgList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        for (ushort i = 0; i < folderPropertyInfo.deleteLockFlgList.Length; i++)
                        {
                            folderPropertyListInterface.set_DeleteLockFlg(i, (byte)folderPropertyInfo.deleteLockFlgList[i]);
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            //フォルダ暗号化設定
            if (folderPropertyInfo.encryptionflgList != null)
            {
                if (folderPropertyInfo.encryptionflgList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        for (ushort i = 0; i < folderPropertyInfo.encryptionflgList.Length; i++)
                        {
                            folderPropertyListInterface.set_EncryptionFlg(i, (byte)folderPropertyInfo.encryptionflgList[i]);
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            //フォルダ暗号化形式
            if (folderPropertyInfo.encryptionFormatList != null)
            {
                if (folderPropertyInfo.encryptionFormatList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        for (ushort i = 0; i < folderPropertyInfo.encryptionFormatList.Length; i++)
                        {
                            folderPropertyListInterface.set_EncryptionFormat(i, (byte)folderPropertyInfo.encryptionFormatList[i]);
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            //フォルダパスワード(書込みのみ：取得時はnull、nullのパスワードは変更しない)
            if (folderPropertyInfo.encryptionPasswardList != null)
            {
                if (folderPropertyInfo.encryptionPasswardList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    for (ushort i = 0; i < folderPropertyInfo.encryptionPasswardList.Length; i++)
                    {
                        // Unlike a null folder name, a null password is not an error; that
                        // folder's password is simply not written.
                        if (folderPropertyInfo.encryptionPasswardList[i] == null)
                        {
                            continue;
                        }

                        // Byte length in the default code page is compared with
                        // FOLDER_PROPERTY_ENCRYPTION_PASSWARD_MAX_LEN. An over-long password is
                        // skipped and flagged, and later entries are still written.
                        byte[] asByte = Encoding.Default.GetBytes(folderPropertyInfo.encryptionPasswardList[i]);
                        if (asByte.Length > FOLDER_PROPERTY_ENCRYPTION_PASSWARD_MAX_LEN)
                        {
                            error = true;
                            continue;
                        }

                        try
                        {
                            folderPropertyListInterface.set_EncryptionPassward(i, folderPropertyInfo.encryptionPasswardList[i]);
                        }
                        catch (Exception)
                        {
                            error = true;
                        }
                    }
                }
            }

            //音声認識設定
            if (folderPropertyInfo.voiceRecognitionPropertyList != null)
            {
                if (folderPropertyInfo.voiceRecognitionPropertyList.Length > numOfEntry)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        // As with the other flag lists, values are byte casts without range
                        // checks, and the shared try stops the loop at the first exception.
                        for (ushort i = 0; i < folderPropertyInfo.voiceRecognitionPropertyList.Length; i++)
                        {
                            folderPropertyListInterface.set_AutoVoiceRecognition(i, (byte)folderPropertyInfo.voiceRecognitionPropertyList[i]);
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            // False if any list was too long, any entry was rejected, or any write threw; the
            // successful writes remain.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// FunctionButtonの設定情報を設定します。
        /// </summary>
        /// <param name="functionButton">FunctionButtonの設定情報</param>
        /// <remarks>DS-7330対応</remarks>
        private bool SetFunctionButtonSettingData(FunctionButtonSetting functionButton)
        {
            bool error = false;
            // A failed read of Version is not counted as an error, and the value 300 is then
            // passed to the mode filters below.
            uint version = 300;

            try
            {
                version = functionButtonSettingInterface.Version;
            }
            catch (Exception) {}

            try
            {
                functionButtonSettingInterface.SlideButtonTypeSetting = (byte)functionButton.slideButtonTypeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                functionButtonSettingInterface.SlideButtonTypeLockSetting = (byte)functionButton.slideButtonTypeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                functionButtonSettingInterface.RecButtonModeSetting = (byte)functionButton.recButtonModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                functionButtonSettingInterface.RecButtonModeLockSetting = (byte)functionButton.recButtonModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // Bounds the button ID list and every mode's function list; it stays 0 on a failed
            // read. The byte is widened to ushort when passed to SetFunctionListData.
            byte numOfFunctionButton = 0;
            try
            {
                numOfFunctionButton = functionButtonSettingInterface.NumOfFunctionButton;
            }
            catch (Exception)
            {
                error = true;
            }

            //ボタンの種類(未サポートは変更しない)
            if (functionButton.buttonIDList != null)
            {
                if (functionButton.buttonIDList.Length > numOfFunctionButton)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        for (ushort i = 0; i < functionButton.buttonIDList.Length; i++)
                        {
                            // UnSupport entries are skipped so that slot keeps its current button,
                            // and the other entries are written as ushort. Because the loop shares
                            // one try, a failed write stops the later slots.
                            if (functionButton.buttonIDList[i] == ButtonID.UnSupport)
                            {
                                continue;
                            }
                            functionButtonSettingInterface[i] = (ushort)functionButton.buttonIDList[i];
                        }
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            // Reused for each mode: each Get...Enable call replaces it with the IDs allowed in
            // that mode, and SetFunctionListData checks every entry against it.
            FunctionID[] functionList = null;

            //「新規」モードにおける操作
            GetEnableFunctionIDListAtNewMode(out functionList, version);
            // SetFunctionListData returns true on error, so |= adds failures without clearing an
            // earlier one. The lambda captures the interface field and writes one mode's slot.
            error |= SetFunctionListData(functionButton.functionAtNewModeList, numOfFunctionButton, functionList,
                (i, id) => functionButtonSettingInterface.set_FunctionAtNewMode(i, id));

            //「停止」モードにおける操作
            GetEnableFunctionIDListAtStopMode(out functionList, version);
            error |= SetFunctionListData(functionButton.functionAtStopModeList, numOfFunctionButton, functionList,
                (i, id) => functionButtonSettingInterface.set_FunctionAtStopMode(i, id));

            //「録音」モードにおける操作
            GetEnableFunctionIDListAtRecMode(out functionList);
            // The rec-mode allowed list is obtained without the version, unlike the other three
            // modes.
            error |= SetFunctionListData(functionButton.functionAtRecModeList, numOfFunctionButton, functionList,
                (i, id) => functionButtonSettingInterface.set_FunctionAtRecMode(i, id));

            //「再生」モードにおける操作
            GetEnableFunctionIDListAtPlayMode(out functionList, version);
            error |= SetFunctionListData(functionButton.functionAtPlayModeList, numOfFunctionButton, functionList,
                (i, id) => functionButtonSettingInterface.set_FunctionAtPlayMode(i, id));

            try
            {
                // The list lock is written last, after all four mode lists, whatever their
                // results.
                functionButtonSettingInterface.FunctionButtonListLockSetting = (byte)functionButton.functionButtonListLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 一つのモードの機能ボタン操作を書き込む（null なら変更しない）
        /// </summary>
        /// <param name="list">設定する機能ID（UnSupport は変更しない）</param>
        /// <param name="numOfFunctionButton">機能ボタン数</param>
        /// <param name="enableList">そのモードで設定できる機能ID</param>
        /// <param name="setFunction">書き込み</param>
        /// <returns>true:エラーあり</returns>
        private bool SetFunctionListData(FunctionID[] list, ushort numOfFunctionButton, FunctionID[] enableList, Action<ushort, byte> setFunction)
        {
            // A null list leaves the mode unchanged and is not an error.
            if (list == null)
            {
                return false;
            }
            // A list longer than the button count is rejected before anything is written. Example:
            // 5 entries with 4 buttons returns true and writes nothing.
            if (list.Length > numOfFunctionButton)
            {
                return true;
            }

            bool error = false;
            for (ushort i = 0; i < list.Length; i++)
            {
                // UnSupport keeps the slot's current function, as it does for button IDs.
                if (list[i] == FunctionID.UnSupport)
                {
                    continue;
                }

                // An ID that is not in enableList is flagged, but the loop continues, so valid
                // entries after it are still written. Each write has its own try, so one exception
                // does not stop the others.
                if (IsFunctionForList(list[i], enableList) == false)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        setFunction(i, (byte)list[i]);
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }
            // True if any entry was disallowed or failed to write; the allowed entries have
            // already been applied.
            return error;
        }

        #endregion
    }
}
