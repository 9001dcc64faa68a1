/*
 * Hosts the controller on a background STA thread that runs a message loop, as the application
 * does, and gives tests ways to run code there and wait on the simulated bus. OnUi marshals calls
 * through a hidden Control's Invoke. Plug, UnplugAll and Settle combine bus actions with polling,
 * so tests assert only after the controller's list has caught up. Recreate swaps in a new
 * controller by clearing the singleton field. Dispose unplugs everything, disposes the controller
 * and ends the loop.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DSS.DeviceOperation;
using weltaro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DSS.DeviceOperation.Tests
{
	/// <summary>
	/// アプリケーションと同じく、メッセージループを回す STA スレッドでコントローラーを作る。
	/// 試験は一つずつ、一つのコントローラーで走る。
	/// </summary>
	public class DeviceManagerFixture : IDisposable
	{
		private readonly Thread uiThread;
		/// <summary>
		/// Created on the UI thread, so Invoke on it marshals work there.
		/// </summary>
		private Control ui;

		public DeviceManagerFixture()
		{
			// The constructor blocks until the control exists; otherwise Invoke could run before
			// the control has a handle.
			ManualResetEvent ready = new ManualResetEvent(false);
			uiThread = new Thread(delegate()
			{
				ui = new Control();
				ui.CreateControl();
				ready.Set();
				Application.Run();
			});
			uiThread.SetApartmentState(ApartmentState.STA);
			// A background thread, so a leftover message loop cannot keep the test process alive.
			uiThread.IsBackground = true;
			uiThread.Start();
			ready.WaitOne();
			// Created on the UI thread so the controller lives on that thread's message loop.
			Controller = OnUi(() => DeviceController.GetInstance());
		}

		public DeviceController Controller { get; private set; }

		/// <summary>UI スレッドで実行して結果を返す</summary>
		public T OnUi<T>(Func<T> func)
		{
			// Invoke blocks until the delegate finishes and rethrows its exceptions on the caller,
			// so assertions inside OnUi fail the test.
			return (T)ui.Invoke(func);
		}

		/// <summary>UI スレッドで実行する</summary>
		public void OnUi(Action action)
		{
			ui.Invoke(action);
		}

		/// <summary>バスの通知が届き、UI スレッドの処理が終わるまで待つ</summary>
		public void Settle()
		{
			SimulatedBus.WaitNotified();
			// Three empty round trips, 100 ms apart, let queued UI work drain, including any work
			// it posts in turn.
			for (int i = 0; i < 3; i++)
			{
				Thread.Sleep(100);
				OnUi(() => { });
			}
		}

		/// <summary>条件が満たされるまで待つ</summary>
		public bool WaitFor(Func<bool> condition, int milliseconds = 15000)
		{
			// Polls every 50 ms and returns false on timeout instead of throwing, so callers
			// assert on the result.
			DateTime limit = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition())
			{
				if (DateTime.Now > limit)
				{
					return false;
				}
				Thread.Sleep(50);
			}
			return true;
		}

		/// <summary>機器をつなぎ、コントローラーの一覧に載るまで待つ</summary>
		public Device Plug(SimulatedDeviceKind kind, string model, string serial, uint mode, out COLDMDevice dmDevice)
		{
			return Plug(new SimulatedDevice(kind, model, serial), mode, out dmDevice);
		}

		/// <summary>工場出荷値を変えた機器をつなぎ、コントローラーの一覧に載るまで待つ</summary>
		public Device Plug(SimulatedDevice device, uint mode, out COLDMDevice dmDevice)
		{
			COLDMDevice plugged = SimulatedBus.Plug(device, mode);
			dmDevice = plugged;
			Device found = null;
			// The wait result is ignored: on timeout found stays null, Plug returns null, and
			// tests catch it with NotNull.
			WaitFor(() => (found = FindDevice(plugged.DeviceHandle)) != null, 8000);
			Settle();
			return found;
		}

		public Device FindDevice(uint handle)
		{
			Device[] devices = OnUi(() => { Device[] list; Controller.GetDeviceList(out list); return list; });
			return Array.Find(devices, d => d.GetDeviceHandle() == handle);
		}

		/// <summary>すべての機器を抜き、一覧が空になるまで待つ</summary>
		public void UnplugAll()
		{
			SimulatedBus.UnplugAll();
			WaitFor(() => OnUi(() => { Device[] list; Controller.GetDeviceList(out list); return list.Length == 0; }), 8000);
			Settle();
		}

		/// <summary>
		/// 破棄したコントローラーの代わりに新しいものを作る（GetInstance は破棄後も古いものを返すため）
		/// </summary>
		public void Recreate()
		{
			// Clears the private static singleton field through reflection.
			typeof(DeviceController).GetField("devControllerInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			Controller = OnUi(() => DeviceController.GetInstance());
		}

		public void Dispose()
		{
			UnplugAll();
			OnUi(() => Controller.Dispose());
			// BeginInvoke posts ExitThread to the loop without waiting for it to finish.
			ui.BeginInvoke(new MethodInvoker(Application.ExitThread));
		}
	}

	[CollectionDefinition("Device manager")]
	public class DeviceManagerCollection : ICollectionFixture<DeviceManagerFixture>
	{
	}
}
