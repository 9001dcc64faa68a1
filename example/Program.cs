/*
 * Plugs one simulated recorder, then queues all controller work onto a hidden control so that it
 * runs inside the message loop started by Application.Run. The queued delegate lists the devices,
 * prints each one, optionally writes and reads back an author ID, and then ends the loop so that
 * Main returns.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DSS.DeviceOperation;
using weltaro;

namespace DSS.DeviceOperation.Example
{
	/// <summary>
	/// ホスト側の最小の例：メッセージループを回す STA スレッドで DeviceController を使い、
	/// シミュレートされたレコーダー一台の情報を表示する。
	/// 引数があれば、それを作者 ID として書き込み、読み返す。
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			// シミュレートされたレコーダーを一台つなぐ（コンポジットモード）
			SimulatedBus.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "SN000001", 4);
			SimulatedBus.WaitNotified();

			Control ui = new Control();
			// BeginInvoke needs a window handle to post to, so the handle is created before the
			// call.
			ui.CreateControl();
			// The delegate is only queued here, and it runs once Application.Run below starts
			// pumping messages on this thread.
			ui.BeginInvoke(new MethodInvoker(delegate
			{
				DeviceController controller = DeviceController.GetInstance();
				controller.DeviceConnectionNotify += delegate(object sender, DeviceController.DeviceConnectEventArgs e)
				{
					Console.WriteLine("event: {0} handle {1}", e.connectEvent, e.targetDevice.GetDeviceHandle());
				};
				// The handler is attached first so that it receives any events raised once
				// notification starts.
				controller.StartDeviceNotify();

				Device[] devices;
				controller.GetDeviceList(out devices);
				Console.WriteLine("{0} device(s)", devices.Length);
				foreach (Device device in devices)
				{
					string model, serial, version, subVersion, authorID;
					uint mode;
					device.GetModelName(out model);
					device.GetSerialNumber(out serial);
					device.GetVersion(out version, out subVersion);
					device.GetMode(out mode);
					device.GetAuthorID(out authorID);
					Console.WriteLine("model {0}, serial {1}, version {2}, mode 0x{3:X}, author ID {4}", model, serial, version, mode, authorID);
				}

				// Only the first device is written, and both checks are needed, or devices[0] and
				// args[0] would throw.
				if (args.Length > 0 && devices.Length > 0)
				{
					ResultCode result = devices[0].SetAuthorID(args[0]);
					string authorID;
					devices[0].GetAuthorID(out authorID);
					// The ID is read back whatever the result, so the output shows the value the
					// device actually reports.
					Console.WriteLine("SetAuthorID({0}): {1}, author ID now {2}", args[0], result == ResultCode.MINOZA_SUCCESS ? "ok" : result.ToString(), authorID);
				}

				controller.Dispose();
				// Ending the message loop lets Application.Run return and the process exit.
				Application.ExitThread();
			}));
			Application.Run();
		}
	}
}
