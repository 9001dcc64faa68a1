//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）：シミュレートされた機器
//
// 一台の機器の設定をひとつのプロパティストアに持ち、機器の種類が持つ
// weltaro インターフェイスをすべてその上に提供する（RealProxy）。
// 書いた値は読み返せ、Set()/Flush() はそれを保ち、Reset() は工場出荷値に戻す。
// 工場出荷値は Defaults に、機器ごとに上書きもできる（SetDefault）。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace weltaro
{
	/// <summary>
	/// シミュレートされた機器一台（設定ストア）
	/// </summary>
	public class SimulatedDevice
	{
		internal const uint VENDER_ID = 0x07B4;

		[DllImport("AudioProc.dll", CharSet = CharSet.Unicode)]
		private static extern int AP_AddEndpoint(int kind, string name);

		[DllImport("AudioProc.dll", CharSet = CharSet.Unicode)]
		private static extern int AP_RemoveEndpoint(int kind, string name);

		// 今つながっているエンドポイントの種類と名前（Windows の「2- 」付番を真似る）
		private static readonly Dictionary<string, int> usedEndpointNames = new Dictionary<string, int>();

		// ストレージ系・HID 系・オーディオ系のインターフェイス（それ以外は ODI インターフェイス）
		private static readonly Type[] storageTypes = { typeof(IOLDMStorageOperation), typeof(IOLDMDVRConfiguration),
			typeof(IOLDMDVRConfiguration2), typeof(IOLDMDVRConfiguration3) };
		private static readonly Type[] hidTypes = { typeof(IOLDMHIDOperation) };
		private static readonly Type[] directrecTypes = { typeof(IOLDMDirectrecConfiguration3) };
		private static readonly Type[] audioTypes = { typeof(IOLDMAudioControl2) };
		private static readonly Type[] dealerTypes = { typeof(IOLDMFunctionCustomizeInfo), typeof(IOLDMCustomizeButtonInfo),
			typeof(IOLDMFootPedalOperation), typeof(IOLDMOptionItemNameTable), typeof(IOLDMGreetingMessageTable) };
		// Ver3 以降の設定（これを持たない機器は一般 DVR）
		private static readonly Type[] sinceVer3Types = { typeof(IOLDMBasicGeneralSetting2), typeof(IOLDMBasicPlaybackSetting4),
			typeof(IOLDMBasicRecordingSetting2), typeof(IOLDMBasicDisplaySetting3), typeof(IOLDMAdvancedGeneralSetting3),
			typeof(IOLDMAdvancedDisplaySetting4), typeof(IOLDMSecuritySetting3), typeof(IOLDMDictationSetting2),
			typeof(IOLDMWorktypeList2), typeof(IOLDMAuthorProfileList2), typeof(IOLDMFolderPropertyList4),
			typeof(IOLDMFunctionButtonSetting2), typeof(IOLDMFootPedalSetting3) };

		private readonly object lockStore = new object();
		private readonly Dictionary<string, object> defaults;
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();
		private readonly Dictionary<Type, object> proxies = new Dictionary<Type, object>();
		private readonly Dictionary<uint, IOLDMButtonNotification> buttonSinks = new Dictionary<uint, IOLDMButtonNotification>();
		private readonly List<string> commits = new List<string>();
		private readonly List<KeyValuePair<int, string>> endpoints = new List<KeyValuePair<int, string>>();
		private uint nextCookie = 1;

		public SimulatedDevice(SimulatedDeviceKind kind, string modelName, string serialNumber)
		{
			Kind = kind;
			ModelName = modelName;
			SerialNumber = serialNumber;
			defaults = SimulatedDeviceDefaults.Create(kind, modelName, serialNumber);
		}

		public SimulatedDeviceKind Kind { get; private set; }

		public string ModelName { get; private set; }

		public string SerialNumber { get; private set; }

		/// <summary>COLDMDevice.DeviceType（4 ODI, 1 ダイレクトレック）</summary>
		public uint DeviceType
		{
			get { return Kind == SimulatedDeviceKind.OdiRecorder ? 4u : 1u; }
		}

		/// <summary>対応モード（0x1 ストレージ, 0x2 HID, 0x4 オーディオ, 0x8 コンポジット）</summary>
		public uint SupportMode
		{
			get { return Kind == SimulatedDeviceKind.OdiRecorder ? 0x0Fu : 0x06u; }
		}

		public uint HIDProductID
		{
			get { return Convert.ToUInt32(GetValue("ProductIDSub")); }
		}

		public uint StorageProductID
		{
			get { return Convert.ToUInt32(GetValue("ProductID")); }
		}

		public uint FirmwareVersion
		{
			get { return Convert.ToUInt32(GetValue("FirmwareVersion")); }
		}

		public uint FirmwareVersionSub
		{
			get { return Convert.ToUInt32(GetValue("FirmwareVersionSub")); }
		}

		/// <summary>COLDMDevice.Status（0 通信可能, 1 通信不可）</summary>
		public uint Status
		{
			get { return Convert.ToUInt32(GetValue("Status")); }
		}

		/// <summary>
		/// Set()/Flush() の呼ばれた順の記録（"インターフェイス名.Set" / "インターフェイス名.Flush"）
		/// </summary>
		public string[] Commits
		{
			get { lock (lockStore) { return commits.ToArray(); } }
		}

		/// <summary>
		/// 工場出荷値を変える（"名前"、"インターフェイス名.名前"、表は "名前[i]"）
		/// </summary>
		public void SetDefault(string key, object value)
		{
			lock (lockStore)
			{
				defaults[key] = value;
			}
		}

		/// <summary>
		/// 現在の値を読む（キーは SetDefault と同じ）
		/// </summary>
		public object GetValue(string key)
		{
			lock (lockStore)
			{
				object value;
				if (values.TryGetValue(key, out value) || defaults.TryGetValue(key, out value))
				{
					return value;
				}
				return null;
			}
		}

		internal IntPtr QueryFunctionInterface(COLDMDevice dmDevice, Guid iid)
		{
			Type type = FindInterface(iid);
			if (type == null)
			{
				return IntPtr.Zero;
			}
			bool served = false;
			if (Kind == SimulatedDeviceKind.OdiRecorder && dmDevice.HasStorage)
			{
				served |= Array.IndexOf(storageTypes, type) >= 0;
			}
			if (dmDevice.HasHID)
			{
				served |= Array.IndexOf(hidTypes, type) >= 0;
				served |= Kind == SimulatedDeviceKind.Directrec && Array.IndexOf(directrecTypes, type) >= 0;
			}
			if (dmDevice.HasAudio)
			{
				served |= Array.IndexOf(audioTypes, type) >= 0;
			}
			return served ? GetInterface(type) : IntPtr.Zero;
		}

		internal IntPtr QueryODIInterface(Guid iid)
		{
			Type type = FindInterface(iid);
			if (type == null || Kind != SimulatedDeviceKind.OdiRecorder
				|| Array.IndexOf(hidTypes, type) >= 0 || Array.IndexOf(directrecTypes, type) >= 0
				|| Array.IndexOf(audioTypes, type) >= 0 || Array.IndexOf(storageTypes, type) >= 0
				|| type == typeof(IOLDeviceManager) || type == typeof(IOLDMDeviceNotification)
				|| type == typeof(IOLDMButtonNotification))
			{
				return IntPtr.Zero;
			}
			// ディーラーオプションの無い機器（DealerOptionInf == 0xFA）はディーラー表を持たない
			if (Array.IndexOf(dealerTypes, type) >= 0 && Convert.ToByte(GetValue("DealerOptionInf")) == 0xFA)
			{
				return IntPtr.Zero;
			}
			// Ver3 以降の設定を持たない機器（SinceVer3Settings == false）と、
			// フォルダ構成を持たない旧い機器（RecorderFolderStructure == false）
			if ((Array.IndexOf(sinceVer3Types, type) >= 0 && false.Equals(GetValue("SinceVer3Settings")))
				|| (type == typeof(IOLDMRecorderFolderStructure) && false.Equals(GetValue("RecorderFolderStructure"))))
			{
				return IntPtr.Zero;
			}
			return GetInterface(type);
		}

		internal object GetProxy(Type type)
		{
			lock (lockStore)
			{
				object proxy;
				if (!proxies.TryGetValue(type, out proxy))
				{
					proxy = new SimulatedInterface(this, type).GetTransparentProxy();
					proxies.Add(type, proxy);
				}
				return proxy;
			}
		}

		private IntPtr GetInterface(Type type)
		{
			return Marshal.GetComInterfaceForObject(GetProxy(type), type);
		}

		private static Type FindInterface(Guid iid)
		{
			foreach (Type type in typeof(SimulatedDevice).Assembly.GetTypes())
			{
				if (type.IsInterface && type.Namespace == "weltaro" && type.GUID == iid)
				{
					return type;
				}
			}
			return null;
		}

		//------------------------------
		// プロパティストア
		//------------------------------

		internal object Read(string key, Type type)
		{
			object value = GetValue(key);
			if (value == null)
			{
				return type == typeof(string) ? "" : (type.IsValueType ? Activator.CreateInstance(type) : null);
			}
			if (value is Exception)
			{
				// この機器（ファームウェア）が持たない項目：例外の値はそのまま投げる
				throw (Exception)value;
			}
			if (value.GetType() != type && value is IConvertible && type != typeof(object))
			{
				value = Convert.ChangeType(value, type);
			}
			return value;
		}

		internal void Write(string key, object value)
		{
			lock (lockStore)
			{
				values[key] = value;
			}
		}

		internal bool HasDefault(string key)
		{
			lock (lockStore)
			{
				return defaults.ContainsKey(key);
			}
		}

		internal void Commit(string interfaceName, string kind)
		{
			lock (lockStore)
			{
				commits.Add(interfaceName + "." + kind);
			}
		}

		/// <summary>
		/// インターフェイスの指定の名前の値を工場出荷値に戻す（null ならすべて）
		/// </summary>
		internal void ResetValues(string interfaceName, ICollection<string> names)
		{
			lock (lockStore)
			{
				foreach (string key in new List<string>(values.Keys))
				{
					if (names == null || (names.Contains(SimulatedInterface.BaseName(key)) && IsOwnKey(interfaceName, key)))
					{
						values.Remove(key);
					}
				}
			}
		}

		/// <summary>
		/// キーがそのインターフェイスの項目を指すか（他のインターフェイス固有のキーと、
		/// このインターフェイスが固有のキーで持つ名前の共通キーは指さない）
		/// </summary>
		private bool IsOwnKey(string interfaceName, string key)
		{
			int index = key.IndexOf('[');
			string name = index < 0 ? key : key.Substring(0, index);
			if (name.IndexOf('.') >= 0)
			{
				return name.StartsWith(interfaceName + ".");
			}
			return !defaults.ContainsKey(interfaceName + "." + name) && !defaults.ContainsKey(interfaceName + "." + key);
		}

		//------------------------------
		// ボタン通知
		//------------------------------

		internal uint AdviseButton(IOLDMButtonNotification sink)
		{
			lock (lockStore)
			{
				buttonSinks.Add(nextCookie, sink);
				return nextCookie++;
			}
		}

		internal void UnadviseButton(uint cookie)
		{
			lock (lockStore)
			{
				buttonSinks.Remove(cookie);
			}
		}

		internal void NotifyButton(uint buttonKind, uint eventKind)
		{
			IOLDMButtonNotification[] sinks;
			lock (lockStore)
			{
				sinks = new List<IOLDMButtonNotification>(buttonSinks.Values).ToArray();
			}
			foreach (IOLDMButtonNotification sink in sinks)
			{
				sink.OnButtonChange(buttonKind, eventKind, 0);
			}
		}

		//------------------------------
		// オーディオエンドポイント
		//------------------------------

		internal void AddAudioEndpoints()
		{
			string suffix = Kind == SimulatedDeviceKind.OdiRecorder ? "(DVR)" : "(DR)";
			// 工場出荷値 "AudioEndpoint" があれば、マイク・スピーカーともその名前で現れる（汎用 USB オーディオなど）
			string name = GetValue("AudioEndpoint") as string;
			AddEndpoint(0, "Microphone (", (name ?? "MicrophoneControl" + suffix) + ")");
			AddEndpoint(1, "Speaker (", (name ?? "SpeakerControl" + suffix) + ")");
		}

		internal void RemoveAudioEndpoints()
		{
			lock (usedEndpointNames)
			{
				foreach (KeyValuePair<int, string> endpoint in endpoints)
				{
					usedEndpointNames.Remove(endpoint.Key + endpoint.Value);
					AP_RemoveEndpoint(endpoint.Key, endpoint.Value);
				}
				endpoints.Clear();
			}
		}

		private void AddEndpoint(int kind, string prefix, string baseName)
		{
			lock (usedEndpointNames)
			{
				// 同名のエンドポイントが既にあれば「2- 」のように番号を付ける
				int number = 1;
				string name = prefix + baseName;
				while (usedEndpointNames.ContainsKey(kind + name))
				{
					number++;
					name = prefix + number + "- " + baseName;
				}
				usedEndpointNames[kind + name] = 1;
				endpoints.Add(new KeyValuePair<int, string>(kind, name));
				AP_AddEndpoint(kind, name);
			}
		}
	}

	/// <summary>
	/// 機器のひとつのインターフェイス。呼び出しを機器の設定ストアへの読み書きに変える。
	/// </summary>
	internal class SimulatedInterface : RealProxy, IRemotingTypeInfo
	{
		private readonly SimulatedDevice device;
		private readonly Type type;

		// 機器自身の設定変更の通知（大項目 ダイレクトレック / 小項目 ボタンカスタマイズ）
		private const ushort CHANGE_DIRECTREC = 0x0004;
		private const ushort CHANGE_BUTTON_CUSTOMIZE = 0x000F;

		// 別のインターフェイスで同じ値を指す名前
		private static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
		{
			{ "UserID", "AuthorID" },
		};

		public SimulatedInterface(SimulatedDevice device, Type type)
			: base(type)
		{
			this.device = device;
			this.type = type;
		}

		public string TypeName
		{
			get { return type.FullName; }
			set { }
		}

		public bool CanCastTo(Type fromType, object o)
		{
			return fromType.IsInterface && fromType.Namespace == "weltaro";
		}

		/// <summary>
		/// キーから表の添字を除いた名前
		/// </summary>
		internal static string BaseName(string key)
		{
			int index = key.IndexOf('[');
			key = index < 0 ? key : key.Substring(0, index);
			index = key.LastIndexOf('.');
			return index < 0 ? key : key.Substring(index + 1);
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			MethodInfo method = (MethodInfo)call.MethodBase;
			object[] args = call.Args;
			object result = null;
			try
			{
				result = Dispatch(method, args);
			}
			catch (Exception e)
			{
				return new ReturnMessage(e, call);
			}
			return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
		}

		private object Dispatch(MethodInfo method, object[] args)
		{
			string interfaceName = method.DeclaringType.Name;
			switch (method.Name)
			{
				case "QueryODIInterface":
				case "QueryMinozaDeviceInfoEx":
				{
					Guid iid = (Guid)args[0];
					args[1] = iid == typeof(IOLDMMinozaDeviceInfo2).GUID || iid == typeof(IOLDMMinozaDeviceInfo).GUID
						? Marshal.GetComInterfaceForObject(device.GetProxy(typeof(IOLDMMinozaDeviceInfo2)), typeof(IOLDMMinozaDeviceInfo2))
						: device.QueryODIInterface(iid);
					return null;
				}
				case "QueryMinozaDeviceInfo":
					args[0] = device.GetProxy(typeof(IOLDMMinozaDeviceInfo2));
					return null;
				case "Advise":
					args[1] = device.AdviseButton((IOLDMButtonNotification)args[0]);
					return null;
				case "Unadvise":
					device.UnadviseButton((uint)args[0]);
					return null;
				case "GetIconData":
				{
					// out byte：呼び出し側には先頭の 1 バイトだけが返る
					byte[] data = device.GetValue("IconData") as byte[];
					args[0] = data != null && data.Length > 0 ? data[0] : (byte)0;
					return null;
				}
				case "get_EnumVoiceGuidanceFile":
				{
					// 列挙：呼ぶたびに次のファイル名 "EnumVoiceGuidanceFile[i]"（最後の次は先頭に戻る）
					int count = Convert.ToInt32(device.GetValue("NumOfVoiceGuidanceFile"));
					int next = Convert.ToInt32(device.GetValue("EnumVoiceGuidanceFile"));
					args[0] = count > 0 ? device.GetValue("EnumVoiceGuidanceFile[" + next + "]") : null;
					device.Write("EnumVoiceGuidanceFile", count > 0 ? (next + 1) % count : 0);
					return (byte)0;
				}
				case "Set":
				case "Flush":
					device.Commit(type.Name, method.Name);
					return null;
				case "ChangePINCode":
					// 旧 PIN が今の PIN と違えば機器は受け付けない
					if (Convert.ToString(device.GetValue("PINCode")) != (string)args[0])
					{
						throw new COMException("PIN code mismatch", unchecked((int)0x80004005));
					}
					device.Write("PINCode", args[1]);
					return null;
				case "GetCustomizableButtons":
				case "GetSupportFunctions":
				{
					// 一覧（byte[]）を VARIANT で返す："IOLDMDirectrecConfiguration3.CustomizableButtons" など
					byte[] list = (byte[])device.GetValue(interfaceName + "." + method.Name.Substring(3)) ?? new byte[0];
					args[0] = list.Clone();
					args[2] = (uint)Math.Min(list.Length, (uint)args[1]);
					return null;
				}
				case "ResetButtonCustomize":
					device.ResetValues(interfaceName, new[] { "CustomButtonID" });
					device.Commit(type.Name, method.Name);
					// 変えた本人を含め、通知を登録したすべてのクライアントに知らせる
					SimulatedBus.ChangeSetting(device, CHANGE_DIRECTREC, CHANGE_BUTTON_CUSTOMIZE);
					return null;
				case "Reset":
					// 機器全体（IOLDMMinozaDeviceInfo）のリセットはすべての設定を戻す
					device.ResetValues(interfaceName, typeof(IOLDMMinozaDeviceInfo).IsAssignableFrom(method.DeclaringType) ? null : MemberNames(method.DeclaringType));
					device.Commit(type.Name, method.Name);
					return null;
			}

			bool getter = method.Name.StartsWith("get_");
			bool setter = method.Name.StartsWith("set_");
			if (!getter && !setter)
			{
				throw new NotImplementedException(interfaceName + "." + method.Name);
			}
			string name = method.Name.Substring(4);
			string alias;
			if (aliases.TryGetValue(name, out alias))
			{
				name = alias;
			}
			int indexCount = setter ? args.Length - 1 : args.Length;
			string key = name;
			if (indexCount > 0)
			{
				string[] index = new string[indexCount];
				for (int i = 0; i < indexCount; i++)
				{
					index[i] = Convert.ToString(args[i]);
				}
				key += "[" + string.Join(",", index) + "]";
			}
			// インターフェイス固有の値（Version など）があればそちらを使う
			string qualified = interfaceName + "." + name;
			if (device.HasDefault(qualified) || device.HasDefault(interfaceName + "." + key))
			{
				key = interfaceName + "." + key;
			}
			if (getter)
			{
				return device.Read(key, method.ReturnType);
			}
			device.Write(key, args[args.Length - 1]);
			return null;
		}

		private static ICollection<string> MemberNames(Type type)
		{
			List<string> names = new List<string>();
			List<Type> types = new List<Type>(type.GetInterfaces());
			types.Add(type);
			foreach (Type t in types)
			{
				foreach (MethodInfo m in t.GetMethods())
				{
					if (m.Name.StartsWith("get_") || m.Name.StartsWith("set_"))
					{
						string name = m.Name.Substring(4);
						names.Add(aliases.ContainsKey(name) ? aliases[name] : name);
					}
				}
			}
			return names;
		}
	}
}
