/*
 * Reads dealer-option settings from five COM interface objects given at construction and copies
 * them into plain result objects: function customization, customizable button assignments, foot
 * pedal mapping, and two string tables of option item names and greeting messages. Each getter
 * sets its out parameter to null, returns DEVICE_OPEN_ERROR if its own interface is null, then
 * allocates the result and copies fields one by one, turning byte flags into bool by comparison
 * with FUNCTION_ON and numeric codes into enums by cast. Only the two table readers catch
 * exceptions; the other getters let them propagate. Dispose releases the interfaces and nulls
 * them, after which getters report DEVICE_OPEN_ERROR.
 */
using System;
using System.Collections.Generic;
using weltaro;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// Dealer option kind
    /// </summary>
    public class DealerOption
    {
        // Setting value
        private const byte FUNCTION_ON = 0x01;
        /// <summary>
        /// A flag reads as true only when it equals FUNCTION_ON; any other byte, not just this
        /// value, reads as false.
        /// </summary>
        private const byte FUNCTION_OFF = 0x00;

        // Member variable
        COLDMFunctionCustomizeInfo functionCustomInfoInterface;
        /// <summary>
        /// The interfaces are independent; a null one makes only its own getter return
        /// DEVICE_OPEN_ERROR.
        /// </summary>
        COLDMCustomizeButtonInfo customizeButtonInfoInterface;
        COLDMFootPedalOperation footPedalOperationInterface;
        COLDMOptionItemNameTable optionItemNameTableInterface;
        COLDMGreetingMessageTable greetingMessageTableInterface;

        /// <summary>
        /// Constructor for DealerOption class
        /// </summary>
        /// <param name="funcCustom">IOLDMFunctionCustomizeInfo interface</param>
        /// <param name="customBtn">IOLDMCustomizeButtonInfo interface</param>
        /// <param name="footPedalOpe">IOLDMFootPedalOperation interface</param>
        /// <param name="optionItemNameTable">IOLDMOptionItemNameTable interface</param>
        /// <param name="greetingMesTable">IOLDMGreetingMessageTable interface</param>
        public DealerOption(COLDMFunctionCustomizeInfo funcCustom,
                            COLDMCustomizeButtonInfo customBtn,
                            COLDMFootPedalOperation footPedalOpe,
                            COLDMOptionItemNameTable optionItemNameTable,
                            COLDMGreetingMessageTable greetingMesTable)
        {
            // No null checks, so a DealerOption can be built with only some interfaces available.
            this.functionCustomInfoInterface = funcCustom;
            this.customizeButtonInfoInterface = customBtn;
            this.footPedalOperationInterface = footPedalOpe;
            this.optionItemNameTableInterface = optionItemNameTable;
            this.greetingMessageTableInterface = greetingMesTable;
        }

        /// <summary>
        /// Get function customize info data list
        /// </summary>
        /// <param name="functionCustom">function customize info data list instance</param>
        /// <returns>Result code</returns>
        public ResultCode GetFunctionCustomizeInfo(out FunctionCustomizeInfo functionCustom)
        {
            // Null is what the caller receives when the interface is missing.
            functionCustom = null;

            if (functionCustomInfoInterface == null)
            {
                // Device open error
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Memory allocation
            functionCustom = new FunctionCustomizeInfo();

            // Version
            functionCustom.version = functionCustomInfoInterface.Version; 

            // VoiceFolders
            functionCustom.maxVoiceFolder = functionCustomInfoInterface.MaxVoiceFolders;

            // GreetingMessage 
            functionCustom.greetingMessage = (GreetingMessageSetting)functionCustomInfoInterface.Greeting_message;

            // PowerOnAuthorID
            if (functionCustomInfoInterface.PowerOnAuthorID ==FUNCTION_ON)
            { 
                // Example: a device byte of 0x01 gives true; 0x00 or 0x02 gives false.
                functionCustom.powerOnAuthorID = true;
            }
            else
            {
                functionCustom.powerOnAuthorID = false;
            }

            // PowerSaveTime
            functionCustom.powerSaveTime = functionCustomInfoInterface.PowerSaveTime;

            // PowerSave_LCD
            if (functionCustomInfoInterface.PowerSave_LCD == FUNCTION_ON)
            { 
                functionCustom.powerSaveLCD = true ;
            }
            else
            {
                functionCustom.powerSaveLCD = false ;
            }

            // AlarmSpec
            functionCustom.alarmSpec = functionCustomInfoInterface.AlarmSpec ;

            // LCD_Language
            functionCustom.lcdLanguage = (LanguageSetting)functionCustomInfoInterface.LCD_Language;

            // LCD_DisplayItem
            functionCustom.lcdDisplay = (DisplayItem)functionCustomInfoInterface.LCD_DisplayItem; 

            // PriorityDisp
            if (functionCustomInfoInterface.PriorityDisp == FUNCTION_ON)
            {
                functionCustom.priorityDisp = true;
            }
            else
            {
                functionCustom.priorityDisp = false;
            }

            // CueRevSpeedUpTime
            functionCustom.cueRevSpeedUpTime = functionCustomInfoInterface.CueRevSpeedUpTime;

            // CreateFileLock
            functionCustom.createFileLock = (LockSetting)functionCustomInfoInterface.CreateFileLock;

            // CreateFilePlayLock
            functionCustom.createFilePlayLock = (LockSetting)functionCustomInfoInterface.CreateFilePlayLock;

            // REC_Button_Func
            functionCustom.recButtonFunc = (RecFunction)functionCustomInfoInterface.REC_Button_Func;

            // NEW_Button_Func
            functionCustom.newButtonFunc = (NewButtonFunction)functionCustomInfoInterface.NEW_Button_Func;

            // No exceptions are caught in this method, unlike the table readers below.
            return ResultCode.RES_OK;
        }
 
        /// <summary>
        /// Get Customize button information
        /// </summary>
        /// <param name="customButton">Customize button information</param>
        /// <returns>Result code</returns>
        public ResultCode GetCustomizeButtonInfo(out CustomizeButtonInfo customButton)
        {
            // Null is returned to the caller when the interface is missing.
            customButton = null;

            if (customizeButtonInfoInterface == null)
            {
                // Device open error
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Memory allocation
            customButton = new CustomizeButtonInfo();

            // Version
            customButton.version = customizeButtonInfoInterface.Version;

            // NumOfCustomizeEnableButton
            customButton.numOfEnableButton = customizeButtonInfoInterface.NumOfCustomizeEnableButton;

            // ButtonID
            List<ButtonID> tmpButtonIDs = new List<ButtonID>();

            // numOfEnableButton bounds all five loops, so every array has that many entries and
            // index i in each describes the same button slot; a count of zero gives empty arrays.
            for (ushort ushortCounter = 0; ushortCounter < customButton.numOfEnableButton; ushortCounter++)
            {
                // Reads the raw button code for slot ushortCounter through the interface indexer.
                UInt16 targetButton = customizeButtonInfoInterface[ushortCounter];
                ButtonID targetButtonID = (ButtonID)targetButton;
                // A device code equal to this constant is mapped to ButtonID.UnSupport instead of
                // being kept as a cast value.
                if (targetButton == 0xfada)
                {
                    targetButtonID = ButtonID.UnSupport;
                }
                tmpButtonIDs.Add(targetButtonID);
            }
            customButton.buttonIDList = tmpButtonIDs.ToArray();

            // ShortPush
            List<FunctionID> tmpShortPushIDs = new List<FunctionID>();

            // Short-press function for each slot, in the same order as buttonIDList.
            for (ushort ushortCounter = 0; ushortCounter < customButton.numOfEnableButton; ushortCounter++)
            {
                tmpShortPushIDs.Add((FunctionID)customizeButtonInfoInterface.get_ShortPush(ushortCounter));
            }
            customButton.shortPushList = tmpShortPushIDs.ToArray();
            
            // ContinuousPush
            List<FunctionID> tmpContPushIDs = new List<FunctionID>();

            // Long-press function for each slot, in the same slot order.
            for (ushort ushortCounter = 0; ushortCounter < customButton.numOfEnableButton; ushortCounter++)
            {
                tmpContPushIDs.Add((FunctionID)customizeButtonInfoInterface.get_ContinuousPush(ushortCounter));
            }
            customButton.continuousPushList = tmpContPushIDs.ToArray();
            
            // UsbMode1
            List<FunctionID> tmpUsbmode1IDs = new List<FunctionID>();

            for (ushort ushortCounter = 0; ushortCounter < customButton.numOfEnableButton; ushortCounter++)
            {
                tmpUsbmode1IDs.Add((FunctionID)customizeButtonInfoInterface.get_UsbMode1(ushortCounter));
            }
            // The device's UsbMode1 table is stored under mainWindowButtonList; UsbMode2 goes to
            // directRecordingWindowButtonList below.
            customButton.mainWindowButtonList = tmpUsbmode1IDs.ToArray();
            
            // UsbMode2
            List<FunctionID> tmpUsbmode2IDs = new List<FunctionID>();

            for (ushort ushortCounter = 0; ushortCounter < customButton.numOfEnableButton; ushortCounter++)
            {
                tmpUsbmode2IDs.Add((FunctionID)customizeButtonInfoInterface.get_UsbMode2(ushortCounter));
            }
            customButton.directRecordingWindowButtonList = tmpUsbmode2IDs.ToArray();

            // Any exception from an interface read propagates to the caller, since nothing here is
            // caught.
            return ResultCode.RES_OK;
        }
        
        /// <summary>
        /// Get Foot pedal operation function table information
        /// </summary>
        /// <param name="footOperation">Foot pedal operation function table information</param>
        /// <returns>Result code</returns>
        public ResultCode GetFootPedalOperation(out FootPedalOperation footOperation)
        {
            // Null is returned to the caller when the interface is missing.
            footOperation = null;

            if (footPedalOperationInterface == null)
            {
                // Device open error
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Memory allocation
            footOperation = new FootPedalOperation();

             // Version
            footOperation.version = footPedalOperationInterface.Version ;

            // FootPedalMode
            footOperation.mode = (FunctionID)footPedalOperationInterface.FootPedalMode ;

            // FootPedalFF
            footOperation.ffButton = (FunctionID)footPedalOperationInterface.FootPedalFF; 

            // FootPedalLISTEN
            footOperation.listenButton = (FunctionID)footPedalOperationInterface.FootPedalLISTEN ;

            // FootPedalREW
            footOperation.rewButton = (FunctionID)footPedalOperationInterface.FootPedalREW;

            // The four pedal values are cast straight to FunctionID with no mapping of special
            // codes.
            return ResultCode.RES_OK;
        }

        /// <summary>
        /// Get option item name table information
        /// </summary>
        /// <param name="optionItemName">option item name table information</param>
        /// <returns>Result code</returns>
        public ResultCode GetOptionItemNameTable(out OptionItemNameTable optionItemName)
        {
            // Null is returned to the caller when the interface is missing.
            optionItemName = null;

            // Set instead of returning early so the names read before a failure are still handed
            // back.
            bool errorCatched = false;

            if (optionItemNameTableInterface == null)
            {
                // Device open error
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Memory allocation
            optionItemName = new OptionItemNameTable();

             // Version
            optionItemName.version = optionItemNameTableInterface.Version ;

            // MaxCount
            optionItemName.maxCount = optionItemNameTableInterface.MaxCount ;

            // OptionItemNameSize
            optionItemName.optionItemSize = optionItemNameTableInterface.OptionItemNameSize ;

            // RegisteredCount
            optionItemName.registeredCount = optionItemNameTableInterface.RegisteredCount ;

            // OptionID_Input
            if (optionItemNameTableInterface.OptionID_Input == FUNCTION_ON)
            {
                optionItemName.input = true ;
            }
            else
            {
                optionItemName.input = false;
            }

            // OptionItemID_Registration
            optionItemName.registration = optionItemNameTableInterface.OptionItemID_Registration ;

            // OptionItemName[64]
            List<string> optionItemNameList = new List<string>();

            try
            {
                // Reads up to registeredCount, not maxCount. Example: registeredCount 3 reads
                // indices 0, 1 and 2.
                for (ushort ushortCounter = 0; ushortCounter < optionItemName.registeredCount; ushortCounter++)
                {
                    string optionItemNameStr = optionItemNameTableInterface[ushortCounter];
                    if (optionItemNameStr == null)
                    {
                        // A null entry becomes an empty string so TrimEnd can run and the list
                        // keeps one entry per index.
                        optionItemNameStr = "";
                    }

                    // TrimEnd with a null character array removes trailing white-space characters
                    // only.
                    optionItemNameStr = optionItemNameStr.TrimEnd(null);
                    optionItemNameList.Add(optionItemNameStr);
                }
            }
            catch(Exception)
            {
                // The loop stops at the first exception; entries already added are kept.
                errorCatched = true;
            }

            // Assigned on success and on failure. Example: an exception at index 2 gives an array
            // of 2 names and DVMGR_CAUGHT_EXCEPTION.
            optionItemName.optionItemNameList = optionItemNameList.ToArray();

            if (errorCatched == true)
            {
                // The partly filled table is returned along with this code, so callers should
                // check the code before trusting the list length.
                return ResultCode.DVMGR_CAUGHT_EXCEPTION;
            }

            return ResultCode.RES_OK;
        }
        
        /// <summary>
        /// Get greeting message table informatiion
        /// </summary>
        /// <param name="greetingMessage">greeting message table informatiion</param>
        /// <returns>Result code</returns>
        public ResultCode GetGreetingMessageTable(out GreetingMessageTable greetingMessage)
        {
            // Null is returned to the caller when the interface is missing.
            greetingMessage = null;

            // Lets messages read before an exception still be returned.
            bool errorCatched = false;

            if (greetingMessageTableInterface == null)
            {
                // Device open error
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Memory allocation
            greetingMessage = new GreetingMessageTable();

             // Version
            greetingMessage.version = greetingMessageTableInterface.Version ;

            // MaxCount
            greetingMessage.maxCount = greetingMessageTableInterface.MaxCount ;

            // GreetingMessageSize
            greetingMessage.greetingMessageSize = greetingMessageTableInterface.GreetingMessageSize ;

            // RegisteredCount
            greetingMessage.registeredCount = greetingMessageTableInterface.RegisteredCount ;

            // GreetingMessage[64]
            List<string> greetingMessageList = new List<string>();

            try
            {
                // Same pattern as the option item names: indices below registeredCount, with null
                // entries kept as empty strings.
                for (ushort ushortCounter = 0; ushortCounter < greetingMessage.registeredCount; ushortCounter++)
                {
                    string greetingMessageStr = greetingMessageTableInterface[ushortCounter];
                    if (greetingMessageStr == null)
                    {
                        greetingMessageStr = "";
                    }

                    // Removes trailing white-space from each message.
                    greetingMessageStr = greetingMessageStr.TrimEnd(null);
                    greetingMessageList.Add(greetingMessageStr);
                }
            }
            catch (Exception)
            {
                errorCatched = true;
            }

            // Holds only the messages read before any exception.
            greetingMessage.greetingMessageList = greetingMessageList.ToArray();

            if (errorCatched == true)
            {
                // As with option names, the list may be shorter than registeredCount when this
                // code is returned.
                return ResultCode.DVMGR_CAUGHT_EXCEPTION;
            }

            return ResultCode.RES_OK;
        }
        
        /// <summary>
        /// Releases the five interfaces in declaration order, nulling each after its release; one
        /// try covers all five, so an exception stops the sequence and leaves that field and the
        /// later ones set.
        /// </summary>
        internal void Dispose()
        {
            try
            {
                if (functionCustomInfoInterface != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(functionCustomInfoInterface);
                    functionCustomInfoInterface = null;
                }

                if (customizeButtonInfoInterface != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(customizeButtonInfoInterface);
                    customizeButtonInfoInterface = null;
                }

                if (footPedalOperationInterface != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(footPedalOperationInterface);
                    footPedalOperationInterface = null;
                }

                if (optionItemNameTableInterface != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(optionItemNameTableInterface);
                    optionItemNameTableInterface = null;
                }

                if (greetingMessageTableInterface != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(greetingMessageTableInterface);
                    greetingMessageTableInterface = null;
                }
            }
            catch (Exception)
            {
                // The failure is only traced; Dispose does not throw to its caller.
                System.Diagnostics.Trace.WriteLine("ERR : Dealer Release");
            }
        }
    } 
}
