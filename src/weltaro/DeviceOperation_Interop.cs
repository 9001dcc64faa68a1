/*
 * Declares COM interfaces whose properties, indexers and methods get and set byte, integer, string
 * and VARIANT values, plus two interfaces of three-argument methods. Each interface is matched to
 * its native counterpart by the GUID in its Guid attribute, and TypeIdentifier lets the runtime
 * treat it as equivalent to any other interface that carries the same GUID. Seven of the
 * interfaces share Flush, Reset and Version at DispIds 2, 3 and 4, and each of those seven also
 * has a Set method. No interface specifies InterfaceType, so each is dual: late-bound calls go by
 * DispId and early-bound calls go by declaration order.
 */
namespace weltaro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every member below keeps its vtable slot by position. .NET places a COM interface's own
    /// members after the IDispatch methods in declaration order and leaves out inherited members,
    /// so adding, removing or reordering a line here shifts the slots of everything after it.
    /// </summary>
    [TypeIdentifier, ComImport, Guid("ECEC0727-AFFC-41A0-9281-2CCE91EA0CAE")]
    public interface IOLDMBasicRecordingSetting2 : IOLDMBasicRecordingSetting
    {
        [DispId(2)]
        void Flush();
        [DispId(3)]
        void Reset();
        uint Version { [DispId(4)] get; }
        /// <summary>
        /// The getter and setter share DispId 5, which makes them one property under late binding.
        /// [param: In] marks the value as passed into the object only.
        /// </summary>
        byte RecordingFormatSetting { [DispId(5)] get; [DispId(5)] [param: In] set; }
        byte RecordingFormatLockSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }
        byte MicrophoneSensitivitySetting { [DispId(7)] get; [DispId(7)] [param: In] set; }
        byte MicrophoneSensitivityLockSetting { [DispId(8)] get; [DispId(8)] [param: In] set; }
        byte VCVAModeSetting { [DispId(9)] get; [DispId(9)] [param: In] set; }
        byte VCVAModeLockSetting { [DispId(10)] get; [DispId(10)] [param: In] set; }
        [DispId(11)]
        void Set();
    }

    [TypeIdentifier, Guid("DF7B17A6-5CD3-48BC-8EAC-F9A3D9C1F641"), ComImport]
    public interface IOLDMButtonNotification
    {
        /// <summary>
        /// The only member, taking three unsigned 32-bit values whose meaning isn't given by this
        /// code.
        /// </summary>
        [DispId(1)]
        void OnButtonChange([In] uint Param1, [In] uint Param2, [In] uint Param3);
    }

    [TypeIdentifier, Guid("591335DB-5644-4906-9594-AF58F4E15EFD"), ComImport]
    public interface IOLDMCommentTableInfo2 : IOLDMCommentTableInfo
    {
        [DispId(2)]
        void Flush();
        [DispId(3)]
        void Reset();
        uint Version { [DispId(4)] get; }
        ushort NumOfMaxCommentList { [DispId(5)] get; }
        ushort CommentSize { [DispId(6)] get; }
        ushort NumOfCommentEntry { [DispId(7)] get; [DispId(7)] [param: In] set; }
        /// <summary>
        /// IndexerName gives the indexer the metadata name CommentList instead of Item, though C#
        /// callers still write obj[entry]. BStr marshaling converts string to BSTR and back, and
        /// the marshaler frees the BSTR returned by the getter once it has been copied into a
        /// string.
        /// </summary>
        [IndexerName("CommentList")]
        string this[[In] ushort EntryNo] { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(9)]
        void Set();
    }

    [TypeIdentifier, Guid("317FFC9D-FCE0-4B62-B739-F3650574ED1C"), ComImport]
    public interface IOLDMDVRConfiguration2 : IOLDMDVRConfiguration
    {
        /// <summary>
        /// The GUID is passed by reference as a pointer to its 16 bytes. The result comes back as a
        /// bare IntPtr that no runtime callable wrapper owns, so converting and releasing it is
        /// left to the caller.
        /// </summary>
        [DispId(9)]
        void QueryMinozaDeviceInfoEx([In] ref Guid riid, out IntPtr ppObject);
    }

    [TypeIdentifier, ComImport, Guid("B4FDAA41-0AF8-4F95-8A6F-474324A386D4")]
    public interface IOLDMDVRConfiguration3 : IOLDMDVRConfiguration2, IOLDMDVRConfiguration
    {
        string UserID { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string SerialID { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Write-only. DateTime is marshaled as an OLE Automation DATE by default, and with no
        /// getter the value can't be read back through this interface.
        /// </summary>
        DateTime DateAndTime { [DispId(5)] [param: In] set; }
        uint JobNumber { [DispId(7)] get; [DispId(7)] [param: In] set; }
        /// <summary>
        /// Write-only byte, so it ranges from 0 to 255 and can't be read back.
        /// </summary>
        byte DownloadProgress { [DispId(8)] [param: In] set; }
        /// <summary>
        /// Deriving from IOLDMDVRConfiguration2 doesn't bring its slot along, which is why this
        /// method is declared again with the same DispId 9.
        /// </summary>
        [DispId(9)]
        void QueryMinozaDeviceInfoEx([In] ref Guid riid, out IntPtr ppObject);
        /// <summary>
        /// Two byte indexes, bVolume then bFolder, select the entry, so a call looks like
        /// obj[volume, folder].
        /// </summary>
        [IndexerName("FolderNameEx")]
        string this[[In] byte bVolume, [In] byte bFolder] { [DispId(10)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(10)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [TypeIdentifier, ComImport, Guid("5736805D-43BE-478A-AE36-D2867252E9C5")]
    public interface IOLDMDeviceNotification
    {
        [DispId(1)]
        void OnDeviceNotify([In] uint Param1, [In] uint Param2, [In] uint Param3);
        /// <summary>
        /// The third argument arrives as a BSTR converted to a string, and a null BSTR becomes
        /// null.
        /// </summary>
        [DispId(2)]
        void OnDeviceNotifyString([In] uint Param1, [In] uint Param2, [In, MarshalAs(UnmanagedType.BStr)] string Param3);
        [DispId(3)]
        void OnDeviceErrorNotify([In] uint Param1, [In] uint Param2, [In] uint Param3);
    }

    [TypeIdentifier, Guid("372A3FD6-ECDF-482A-9EA7-1981548E7BD5"), ComImport]
    public interface IOLDMDictationSetting2 : IOLDMDictationSetting
    {
        [DispId(2)]
        void Flush();
        [DispId(3)]
        void Reset();
        uint Version { [DispId(4)] get; }
        byte DSSModeSetting { [DispId(5)] get; [DispId(5)] [param: In] set; }
        byte DSSModeLockSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }
        byte RecordingModeSetting { [DispId(7)] get; [DispId(7)] [param: In] set; }
        byte RecordingModeLockSetting { [DispId(8)] get; [DispId(8)] [param: In] set; }
        byte DownloadFileSetting { [DispId(9)] get; [DispId(9)] [param: In] set; }
        byte DownloadFileLockSetting { [DispId(10)] get; [DispId(10)] [param: In] set; }
        [DispId(11)]
        void Set();
    }

    [TypeIdentifier, ComImport, Guid("52606610-0719-4C6B-97E8-D228ECDFB11E")]
    public interface IOLDMDirectrecConfiguration3 : IOLDMDirectrecConfiguration2, IOLDMDirectrecConfiguration
    {
        string UserID { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        uint BeepSound { [DispId(3)] get; [DispId(3)] [param: In] set; }
        uint ButtonClickSuppression { [DispId(4)] get; [DispId(4)] [param: In] set; }
        /// <summary>
        /// Byte-indexed and byte-valued, so a call looks like obj[buttonId] = value. It is exposed
        /// in metadata as CustomButtonID.
        /// </summary>
        [IndexerName("CustomButtonID")]
        byte this[[In] byte ButtonID] { [DispId(7)] get; [DispId(7)] [param: In] set; }
        [DispId(13)]
        void ResetButtonCustomize();
        /// <summary>
        /// pButtons is marshaled as a VARIANT and surfaces as whatever object that VARIANT converts
        /// to, such as an array for a SAFEARRAY, so callers must cast it. argMax goes in and pCount
        /// comes out as plain 32-bit values.
        /// </summary>
        [DispId(14)]
        void GetCustomizableButtons([MarshalAs(UnmanagedType.Struct)] out object pButtons, [In] uint argMax, out uint pCount);
        [DispId(15)]
        void GetSupportFunctions([MarshalAs(UnmanagedType.Struct)] out object pFunctions, [In] uint argMax, out uint pCount);
        /// <summary>
        /// 0x10, 0x11 and 0x12 are DispIds 16, 17 and 18, and ClickLock then jumps to 20.
        /// Late-bound calls match by number, so these values must stay as written.
        /// </summary>
        uint TrackBall { [DispId(0x10)] get; [DispId(0x10)] [param: In] set; }
        uint TrackBallSensitivity { [DispId(0x11)] get; [DispId(0x11)] [param: In] set; }
        uint VolumeControl { [DispId(0x12)] get; [DispId(0x12)] [param: In] set; }
        uint ClickLock { [DispId(20)] get; [DispId(20)] [param: In] set; }
    }

    /// <summary>
    /// Unlike the setting interfaces, this one derives from nothing and exposes only getters,
    /// starting at DispId 2.
    /// </summary>
    [TypeIdentifier, Guid("31B5CCFE-8FDE-42B1-8358-502C45559766"), ComImport]
    public interface IOLDMDisplaySupportInfo
    {
        uint Version { [DispId(2)] get; }
        ushort VoiceModePlay { [DispId(3)] get; }
        ushort VoiceModeRec { [DispId(4)] get; }
        ushort MusicModePlay { [DispId(5)] get; }
    }

    [TypeIdentifier, Guid("91B958C5-43CA-407D-8186-C634F117F55D"), ComImport]
    public interface IOLDMFolderPropertyList4 : IOLDMFolderPropertyList3, IOLDMFolderPropertyList2, IOLDMFolderPropertyList
    {
        [DispId(2)]
        void Flush();
        [DispId(3)]
        void Reset();
        uint Version { [DispId(4)] get; }
        ushort NumOfEntry { [DispId(5)] get; }
        [IndexerName("FolderProperty")]
        byte this[[In] ushort EntryNo] { [DispId(6)] get; [DispId(6)] [param: In] set; }
        /// <summary>
        /// C# can't declare named properties that take an index, so each one here is a pair of
        /// SpecialName get_/set_ methods sharing a DispId. Callers call them as methods, for
        /// example set_FolderName(entry, name), and the getter's slot comes before the setter's.
        /// </summary>
        [SpecialName, DispId(7)]
        byte get_FolderPropertyLockSetting([In] ushort EntryNo);
        [SpecialName, DispId(7)]
        void set_FolderPropertyLockSetting([In] ushort EntryNo, [In] byte pVal);
        [SpecialName, DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FolderName([In] ushort EntryNo);
        [SpecialName, DispId(8)]
        void set_FolderName([In] ushort EntryNo, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [SpecialName, DispId(9)]
        byte get_AssignedWorkType([In] ushort EntryNo);
        [SpecialName, DispId(9)]
        void set_AssignedWorkType([In] ushort EntryNo, [In] byte pVal);
        [SpecialName, DispId(10)]
        byte get_DeleteLockFlg([In] ushort EntryNo);
        [SpecialName, DispId(10)]
        void set_DeleteLockFlg([In] ushort EntryNo, [In] byte pVal);
        [SpecialName, DispId(11)]
        byte get_EncryptionFlg([In] ushort EntryNo);
        [SpecialName, DispId(11)]
        void set_EncryptionFlg([In] ushort EntryNo, [In] byte pVal);
        /// <summary>
        /// Only a setter exists for DispId 12, so the value can be written for each entry but never
        /// read back.
        /// </summary>
        [SpecialName, DispId(12)]
        void set_EncryptionPassward([In] ushort EntryNo, [In, MarshalAs(UnmanagedType.BStr)] string value);
        [DispId(13)]
        void Set();
        /// <summary>
        /// EncryptionFormat and AutoVoiceRecognition are declared after Set, so their slots come
        /// after Set's, and moving them above it would misalign early-bound calls.
        /// </summary>
        [SpecialName, DispId(14)]
        byte get_EncryptionFormat([In] ushort EntryNo);
        [SpecialName, DispId(14)]
        void set_EncryptionFormat([In] ushort EntryNo, [In] byte pVal);
        [SpecialName, DispId(15)]
        byte get_AutoVoiceRecognition([In] ushort EntryNo);
        [SpecialName, DispId(15)]
        void set_AutoVoiceRecognition([In] ushort EntryNo, [In] byte pVal);
    }

    [TypeIdentifier, ComImport, Guid("1A946B1A-53F5-40C0-87C4-62D0756ED039")]
    public interface IOLDMFolderTableInfo2 : IOLDMFolderTableInfo
    {
        [DispId(2)]
        void Flush();
        [DispId(3)]
        void Reset();
        uint Version { [DispId(4)] get; }
        ushort NumOfMaxFolderNameTemplate { [DispId(5)] get; }
        ushort FolderNameSize { [DispId(6)] get; }
        ushort NumOfFolderTemplateEntry { [DispId(7)] get; [DispId(7)] [param: In] set; }
        /// <summary>
        /// Exposed in metadata as FolderTemplate and indexed by a 16-bit entry number, with strings
        /// marshaled as BSTR both ways.
        /// </summary>
        [IndexerName("FolderTemplate")]
        string this[[In] ushort EntryNo] { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(9)]
        void Set();
    }

    [TypeIdentifier, Guid("7FACF826-B0A6-4CCA-87F6-93554A1FF5B6"), ComImport]
    public interface IOLDMFootPedalSetting3 : IOLDMFootPedalSetting2, IOLDMFootPedalSetting
    {
        [DispId(2)]
        void Flush();
        [DispId(3)]
        void Reset();
        uint Version { [DispId(4)] get; }
        byte FootPedalModeSetting { [DispId(5)] get; [DispId(5)] [param: In] set; }
        byte FootPedalModeLockSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }
        byte FunctionAtFF { [DispId(7)] get; [DispId(7)] [param: In] set; }
        byte FunctionAtLISTEN { [DispId(8)] get; [DispId(8)] [param: In] set; }
        byte FunctionAtREW { [DispId(9)] get; [DispId(9)] [param: In] set; }
        [DispId(10)]
        void Set();
        /// <summary>
        /// OperationTypeSetting and FunctionAtTOP follow Set in declaration order, so their slots
        /// sit after it even though DispIds 11 and 12 are listed in sequence.
        /// </summary>
        byte OperationTypeSetting { [DispId(11)] get; [DispId(11)] [param: In] set; }
        byte FunctionAtTOP { [DispId(12)] get; [DispId(12)] [param: In] set; }
    }

    [Guid("E3FCAD0B-8EDF-42AE-B87C-4FD848C1B9E2"), ComImport, TypeIdentifier]
    public interface IOLDMFunctionButtonSetting2 : IOLDMFunctionButtonSetting
    {
        [DispId(2)]
        void Flush();
        [DispId(3)]
        void Reset();
        uint Version { [DispId(4)] get; }
        byte SlideButtonTypeSetting { [DispId(5)] get; [DispId(5)] [param: In] set; }
        byte SlideButtonTypeLockSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }
        byte NumOfFunctionButton { [DispId(7)] get; }
        byte FunctionButtonListLockSetting { [DispId(8)] get; [DispId(8)] [param: In] set; }
        /// <summary>
        /// This indexer takes and returns ushort, unlike the byte-valued per-entry function pairs
        /// below it that share the same entry numbering.
        /// </summary>
        [IndexerName("ButtonID")]
        ushort this[[In] ushort EntryNo] { [DispId(9)] get; [DispId(9)] [param: In] set; }
        /// <summary>
        /// Each mode has a get_/set_ pair keyed by the same EntryNo, so one button entry carries
        /// four separate byte values, for DispIds 10 to 13.
        /// </summary>
        [SpecialName, DispId(10)]
        byte get_FunctionAtNewMode([In] ushort EntryNo);
        [SpecialName, DispId(10)]
        void set_FunctionAtNewMode([In] ushort EntryNo, [In] byte pVal);
        [SpecialName, DispId(11)]
        byte get_FunctionAtStopMode([In] ushort EntryNo);
        [SpecialName, DispId(11)]
        void set_FunctionAtStopMode([In] ushort EntryNo, [In] byte pVal);
        [SpecialName, DispId(12)]
        byte get_FunctionAtRecMode([In] ushort EntryNo);
        [SpecialName, DispId(12)]
        void set_FunctionAtRecMode([In] ushort EntryNo, [In] byte pVal);
        [SpecialName, DispId(13)]
        byte get_FunctionAtPlayMode([In] ushort EntryNo);
        [SpecialName, DispId(13)]
        void set_FunctionAtPlayMode([In] ushort EntryNo, [In] byte pVal);
        [DispId(14)]
        void Set();
        /// <summary>
        /// Declared after Set. DispId 0x10 on the next line is 16, continuing from 15 here.
        /// </summary>
        byte RecButtonModeSetting { [DispId(15)] get; [DispId(15)] [param: In] set; }
        byte RecButtonModeLockSetting { [DispId(0x10)] get; [DispId(0x10)] [param: In] set; }
    }
}
