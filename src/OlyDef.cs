namespace DSS.DeviceOperation
{
    /// <summary>
    /// Functional customize informatioin
    /// </summary>
    public class FunctionCustomizeInfo
    {
        /// <summary>
        /// The version number of this structue.
        /// </summary>
        /// <remarks>
        /// 4.60.0.0 -> 0x04600000
        /// </remarks>
        public uint version;

        /// <summary>
        /// The voice folder number displayed in the IC Recorder's LCD dispaly.
        /// </summary>
        public byte maxVoiceFolder;

        /// <summary>
        /// The greetings of the IC Recorder.
        /// </summary>
        public GreetingMessageSetting greetingMessage;

        /// <summary>
        /// The setting flag for the Authorization ID input dialog that is displayed after ICRecorder is turned on.
        /// </summary>
        public bool powerOnAuthorID;

        /// <summary>
        /// The power save time.
        /// </summary>
        public byte powerSaveTime;

        /// <summary>
        /// The power save flag for the LCD.
        /// </summary>
        public bool powerSaveLCD;

        /// <summary>
        /// The alarm specification.
        /// </summary>
        public byte alarmSpec;

        /// <summary>
        /// The LCD display language.
        /// </summary>
        public LanguageSetting lcdLanguage;

        /// <summary>
        /// The default display mode on the LCD.
        /// </summary>
        public DisplayItem lcdDisplay;

        /// <summary>
        /// The display mode setting with the lowest battery voltage 
        /// </summary>
        public bool priorityDisp;

        /// <summary>
        /// The waiting time for cue/review speed control.
        /// </summary>
        public byte cueRevSpeedUpTime;

        /// <summary>
        /// The default setting for lock creating a file.
        /// </summary>
        public LockSetting createFileLock;

        /// <summary>
        /// The default setting for locking a playback file when creating a file.
        /// </summary>
        public LockSetting createFilePlayLock;

        /// <summary>
        /// The usage setting for the Rec button.
        /// </summary>
        public RecFunction recButtonFunc;

        /// <summary>
        /// The usage setting for the New button.
        /// </summary>
        public NewButtonFunction newButtonFunc;
    }

    /// <summary>
    /// Customize button information.
    /// </summary>
    public class CustomizeButtonInfo
    {
        /// <summary>
        /// The version number of this structure.
        /// </summary>
        /// <remarks>
        /// 4.60.0.0 -> 0x04600000
        /// </remarks>
        public uint version;

        /// <summary>
        /// The number of enabled buttons.
        /// </summary>
        public byte numOfEnableButton;

        /// <summary>
        /// The name list of button which can be customized.
        /// </summary>
        public ButtonID[] buttonIDList;

        /// <summary>
        /// The short push assigned function name list 
        /// </summary>
        public FunctionID[] shortPushList;

        /// <summary>
        /// The continuous push assigned function name list.
        /// </summary>
        public FunctionID[] continuousPushList;

        /// <summary>
        /// The main window button assigned function name list.
        /// </summary>
        public FunctionID[] mainWindowButtonList;

        /// <summary>
        /// The direct recording window button assigned function name list.
        /// </summary>
        public FunctionID[] directRecordingWindowButtonList;
    }

    /// <summary>
    /// Footpedal information.
    /// </summary>
    public class FootPedalOperation
    {
        /// <summary>
        /// The version number of this structure.
        /// </summary>
        /// <remarks>
        /// 4.60.0.0 -> 0x04600000
        /// </remarks>
        public uint version;

        /// <summary>
        /// The same function assigned to [Mode] button of footpedal.
        /// </summary>
        public FunctionID mode;

        /// <summary>
        /// The same function assigned to [FF] button of footpedal.
        /// </summary>
        public FunctionID ffButton;

        /// <summary>
        /// The same function assigned to [Listen] button of footpedal.
        /// </summary>
        public FunctionID listenButton;

        /// <summary>
        /// The same function assigned to [REW] button of footpedal.
        /// </summary>
        public FunctionID rewButton;
    }

    /// <summary>
    /// The item name list table.
    /// </summary>
    /// <remarks>
    /// Author, TranscriptionistName/RecipientName and Worktype item name list.
    /// </remarks>
    public class OptionItemNameTable
    {
        /// <summary>
        /// The version number of this structure.
        /// </summary>
        /// <remarks>
        /// 4.60.0.0 -> 0x04600000
        /// </remarks>
        public uint version;

        /// <summary>
        /// The maximum number of name list.
        /// </summary>
        public ushort maxCount;

        /// <summary>
        /// The maximum number of item name character.
        /// </summary>
        public ushort optionItemSize;

        /// <summary>
        /// The number of registered item names.
        /// </summary>
        public ushort registeredCount;

        /// <summary>
        /// The default setting for input/selection when the item name list does not set to password.
        /// If the item name is a password, this setting is ignored.
        /// </summary>
        public bool input;

        /// <summary>
        /// The setting for whether the Author/Transcriptionist/RecipientName/Worktype list is registered in the database or not.
        /// </summary>
        public uint registration;

        /// <summary>
        /// The list of each character string.
        /// </summary>
        public string[] optionItemNameList;
    }

    /// <summary>
    /// The greeting list table.
    /// </summary>
    public class GreetingMessageTable
    {
        /// <summary>
        /// The version number of this structure.
        /// </summary>
        /// <remarks>
        /// 4.60.0.0 -> 0x04600000
        /// </remarks>
        public uint version;

        /// <summary>
        /// The maximum number of greeting list.
        /// </summary>
        public ushort maxCount;

        /// <summary>
        /// The maximum number of greetings character.
        /// </summary>
        public ushort greetingMessageSize;

        /// <summary>
        /// The number of registered greetings.
        /// </summary>
        public ushort registeredCount;

        /// <summary>
        /// The list of each character string.
        /// </summary>
        public string[] greetingMessageList;
    }
}
