//------------------------------------------------------------------------------
// Olympus Device Manager の代替（スタンドイン）
//
// 実機環境では Olympus Device Manager（COM サーバー）がレコーダーを列挙・操作する。
// このフォルダではそれが入手できないため、同じ名前の型で置き換える：
//   COLDeviceManager / COLDMEnumDevice / COLDMDevice と、プロセス内に一つの
//   シミュレートされたバス（SimulatedBus）。例と試験は SimulatedBus の公開 API で
//   機器の抜き差し、ボタンの押下・解放、機器側からの設定変更を起こす。
// 実際のインストールでは Olympus Device Manager がこれに代わる。
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace weltaro
{
	/// <summary>
	/// シミュレートする機器の種類
	/// </summary>
	public enum SimulatedDeviceKind
	{
		/// <summary>ODI ディクテーションレコーダー</summary>
		OdiRecorder,
		/// <summary>ダイレクトレック</summary>
		Directrec,
	}

	/// <summary>
	/// デバイスマネージャ（スタンドイン）
	/// </summary>
	public class COLDeviceManager : IOLDeviceManager
	{
		public void EnumDevices(out COLDMEnumDevice ppObject)
		{
			ppObject = new COLDMEnumDevice(SimulatedBus.GetDevices());
		}

		public void GetDevice(uint DeviceHandle, out COLDMDevice ppObject)
		{
			ppObject = SimulatedBus.FindDevice(DeviceHandle);
			if (ppObject == null)
			{
				throw new COMException("device not found", unchecked((int)0x80070490));
			}
		}

		public void Advise(IOLDMDeviceNotification pUnk, out uint pdw)
		{
			pdw = SimulatedBus.AddSink(pUnk);
		}

		public void Unadvise(uint dw)
		{
			SimulatedBus.RemoveSink(dw);
		}
	}

	/// <summary>
	/// 接続機器の列挙子（スタンドイン）
	/// </summary>
	public class COLDMEnumDevice
	{
		private readonly COLDMDevice[] devices;
		private int position;

		internal COLDMEnumDevice(COLDMDevice[] devices)
		{
			this.devices = devices;
		}

		public uint DeviceCount
		{
			get { return (uint)devices.Length; }
		}

		public void Next(out COLDMDevice ppObject)
		{
			ppObject = position < devices.Length ? devices[position++] : null;
		}
	}

	/// <summary>
	/// 接続機器一台分（スタンドイン）。USB の列挙ごとに一つ作られ、
	/// モード変更で再列挙されると新しいハンドルの COLDMDevice になる。
	/// </summary>
	public class COLDMDevice
	{
		// デバイスマネージャの動作モード値
		internal const uint MODE_STORAGE = 1;
		internal const uint MODE_HID = 2;
		internal const uint MODE_AUDIO = 3;
		internal const uint MODE_COMPOSITE = 4;

		private readonly SimulatedDevice device;
		private readonly uint handle;
		private readonly uint mode;

		internal COLDMDevice(SimulatedDevice device, uint handle, uint mode)
		{
			this.device = device;
			this.handle = handle;
			this.mode = mode;
		}

		/// <summary>この列挙の背後にある機器</summary>
		public SimulatedDevice Device
		{
			get { return device; }
		}

		public uint DeviceHandle
		{
			get { return handle; }
		}

		/// <summary>
		/// 動作モード（1 ストレージ, 2 HID, 3 オーディオ, 4 コンポジット）。
		/// 書き込むと機器が新しいモードで再列挙される。
		/// </summary>
		public uint Mode
		{
			get { return mode; }
			set { SimulatedBus.ChangeMode(this, value); }
		}

		public uint DeviceType
		{
			get { return device.DeviceType; }
		}

		public uint VenderID
		{
			get { return SimulatedDevice.VENDER_ID; }
		}

		public uint ProductID
		{
			get { return mode == MODE_STORAGE ? device.StorageProductID : device.HIDProductID; }
		}

		public string Product
		{
			get { return Convert.ToString(device.GetValue("ModelName")); }
		}

		public string Manufacture
		{
			get { return "OLYMPUS"; }
		}

		public uint SupportMode
		{
			get { return device.SupportMode; }
		}

		public string SerialNumber
		{
			get { return device.SerialNumber; }
		}

		public string AdminSerialNumber
		{
			get { return device.SerialNumber; }
		}

		public uint Version
		{
			get { return device.FirmwareVersion; }
		}

		public uint VersionSub
		{
			get { return device.FirmwareVersionSub; }
		}

		public uint Status
		{
			get { return device.Status; }
		}

		internal bool HasStorage
		{
			get { return mode == MODE_STORAGE || mode == MODE_COMPOSITE; }
		}

		internal bool HasHID
		{
			get { return mode == MODE_HID || mode == MODE_COMPOSITE; }
		}

		internal bool HasAudio
		{
			get { return mode != MODE_STORAGE; }
		}

		/// <summary>
		/// 接続通知の機器種別ビット（0x1 ストレージ, 0x2 HID, 0x4 オーディオ, 0x8 コンポジット）
		/// </summary>
		internal uint TypeBits
		{
			get
			{
				switch (mode)
				{
					case MODE_STORAGE: return 0x1;
					case MODE_HID: return 0x2 | 0x4;
					case MODE_AUDIO: return 0x4;
					default: return 0x1 | 0x2 | 0x4 | 0x8;
				}
			}
		}

		public void QueryFunctionInterface(ref Guid riid, out IntPtr ppObject)
		{
			ppObject = device.QueryFunctionInterface(this, riid);
		}
	}

	/// <summary>
	/// プロセス内に一つのシミュレートされた USB バス。
	/// 例と試験はここから機器を抜き差しし、ボタン・設定変更を起こす。
	/// 通知は専用スレッドから、起きた順に届く。
	/// </summary>
	public static class SimulatedBus
	{
		/// <summary>接続</summary>
		public const uint DeviceConnect = 1725;
		/// <summary>切断</summary>
		public const uint DeviceDisConnect = 1726;
		/// <summary>機器設定変更</summary>
		public const uint DeviceSettingChange = 1729;

		private static readonly object lockBus = new object();
		private static readonly List<COLDMDevice> devices = new List<COLDMDevice>();
		private static readonly Dictionary<uint, IOLDMDeviceNotification> sinks = new Dictionary<uint, IOLDMDeviceNotification>();
		private static readonly Queue<ThreadStart> notifyQueue = new Queue<ThreadStart>();
		private static uint nextHandle = 0x100;
		private static uint nextCookie = 1;
		private static Thread notifyThread;
		/// <summary>モード変更で機器が USB から外れ、再列挙されるまでの時間（ミリ秒）</summary>
		private const int ReenumerationDelay = 300;

		/// <summary>
		/// 機器をつなぐ
		/// </summary>
		public static COLDMDevice Plug(SimulatedDeviceKind kind, string modelName, string serialNumber, uint mode)
		{
			return Plug(new SimulatedDevice(kind, modelName, serialNumber), mode);
		}

		/// <summary>
		/// 既存の機器（設定を保ったまま）をつなぐ
		/// </summary>
		public static COLDMDevice Plug(SimulatedDevice device, uint mode)
		{
			COLDMDevice dmDevice;
			lock (lockBus)
			{
				dmDevice = new COLDMDevice(device, nextHandle++, mode);
				devices.Add(dmDevice);
			}
			if (dmDevice.HasAudio)
			{
				device.AddAudioEndpoints();
			}
			Notify(DeviceConnect, dmDevice.DeviceHandle, dmDevice.TypeBits);
			return dmDevice;
		}

		/// <summary>
		/// 同じハンドルのまま機器を再アタッチする（ファームアップ後など）
		/// </summary>
		public static void Reattach(COLDMDevice dmDevice)
		{
			Notify(DeviceConnect, dmDevice.DeviceHandle, dmDevice.TypeBits);
		}

		/// <summary>
		/// 機器を抜く
		/// </summary>
		public static void Unplug(COLDMDevice dmDevice)
		{
			Unplug(dmDevice, dmDevice.TypeBits);
		}

		/// <summary>
		/// 機器の一部（typeBits で示す機能）が外れたことを通知する。
		/// 全機能が外れた場合は機器がバスから消える。
		/// </summary>
		public static void Unplug(COLDMDevice dmDevice, uint typeBits)
		{
			if ((typeBits & dmDevice.TypeBits) == dmDevice.TypeBits)
			{
				lock (lockBus)
				{
					if (!devices.Remove(dmDevice))
					{
						return;
					}
				}
				if (dmDevice.HasAudio)
				{
					dmDevice.Device.RemoveAudioEndpoints();
				}
			}
			Notify(DeviceDisConnect, dmDevice.DeviceHandle, typeBits);
		}

		/// <summary>
		/// すべての機器を抜く
		/// </summary>
		public static void UnplugAll()
		{
			foreach (COLDMDevice dmDevice in GetDevices())
			{
				Unplug(dmDevice);
			}
		}

		/// <summary>
		/// ボタンを押す
		/// </summary>
		public static void PressButton(COLDMDevice dmDevice, uint buttonKind)
		{
			dmDevice.Device.NotifyButton(buttonKind, 1);
		}

		/// <summary>
		/// ボタンを離す
		/// </summary>
		public static void ReleaseButton(COLDMDevice dmDevice, uint buttonKind)
		{
			dmDevice.Device.NotifyButton(buttonKind, 2);
		}

		/// <summary>
		/// 機器側で設定が変わったことを通知する
		/// </summary>
		public static void ChangeSetting(COLDMDevice dmDevice, ushort largeItem, ushort smallItem)
		{
			Notify(DeviceSettingChange, dmDevice.DeviceHandle, ((uint)largeItem << 16) | smallItem);
		}

		/// <summary>
		/// 機器自身が設定を変えたことを、つながっているその機器のすべてのハンドルで通知する
		/// </summary>
		internal static void ChangeSetting(SimulatedDevice device, ushort largeItem, ushort smallItem)
		{
			foreach (COLDMDevice dmDevice in GetDevices())
			{
				if (dmDevice.Device == device)
				{
					ChangeSetting(dmDevice, largeItem, smallItem);
				}
			}
		}

		/// <summary>
		/// 通知スレッドが溜まった通知をすべて送り終えるまで待つ
		/// </summary>
		public static void WaitNotified()
		{
			lock (notifyQueue)
			{
				while (notifyQueue.Count > 0 || notifyThread != null)
				{
					Monitor.Wait(notifyQueue, 100);
				}
			}
		}

		internal static COLDMDevice[] GetDevices()
		{
			lock (lockBus)
			{
				return devices.ToArray();
			}
		}

		internal static COLDMDevice FindDevice(uint handle)
		{
			lock (lockBus)
			{
				return devices.Find(d => d.DeviceHandle == handle);
			}
		}

		internal static uint AddSink(IOLDMDeviceNotification sink)
		{
			lock (lockBus)
			{
				sinks.Add(nextCookie, sink);
				return nextCookie++;
			}
		}

		internal static void RemoveSink(uint cookie)
		{
			lock (lockBus)
			{
				sinks.Remove(cookie);
			}
		}

		/// <summary>
		/// モード変更：旧モードの切断（1726）の後、新モードで再列挙（1725）する。
		/// 実機は指示を受けてから USB を切り離すので、切断は呼び出し元が戻った後、
		/// 再列挙にかかる時間をおいて通知スレッドから起こす。
		/// </summary>
		internal static void ChangeMode(COLDMDevice dmDevice, uint mode)
		{
			Enqueue(delegate
			{
				Thread.Sleep(ReenumerationDelay);
				Unplug(dmDevice);
				Plug(dmDevice.Device, mode);
			});
		}

		private static void Notify(uint eventId, uint handle, uint param)
		{
			Enqueue(delegate
			{
				IOLDMDeviceNotification[] targets;
				lock (lockBus)
				{
					targets = new List<IOLDMDeviceNotification>(sinks.Values).ToArray();
				}
				foreach (IOLDMDeviceNotification sink in targets)
				{
					try
					{
						sink.OnDeviceNotify(eventId, handle, param);
					}
					catch (Exception)
					{
					}
				}
			});
		}

		private static void Enqueue(ThreadStart job)
		{
			lock (notifyQueue)
			{
				notifyQueue.Enqueue(job);
				if (notifyThread == null)
				{
					notifyThread = new Thread(NotifyLoop);
					notifyThread.IsBackground = true;
					notifyThread.Name = "SimulatedBus";
					notifyThread.Start();
				}
			}
		}

		private static void NotifyLoop()
		{
			while (true)
			{
				ThreadStart job;
				lock (notifyQueue)
				{
					if (notifyQueue.Count == 0)
					{
						notifyThread = null;
						Monitor.PulseAll(notifyQueue);
						return;
					}
					job = notifyQueue.Dequeue();
				}
				job();
			}
		}
	}
}
