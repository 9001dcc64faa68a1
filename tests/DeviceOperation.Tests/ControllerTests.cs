/*
 * Runs the device controller end to end against a simulated bus. Each test plugs simulated
 * recorders, drives the controller and its Device objects on the fixture's UI thread, and checks
 * the device list, connection and mode-change events, and cached values. Bus notifications arrive
 * asynchronously, so tests wait with WaitFor and then Settle before asserting. One controller is
 * shared across tests. Dispose unplugs everything after each test. Tests that need start-up
 * enumeration or a first StartDeviceNotify dispose the controller and recreate it first. Handlers
 * are removed in finally blocks so later tests on the same controller see no stale recorders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DSS.DeviceOperation;
using weltaro;
using Xunit;

namespace DSS.DeviceOperation.Tests
{
	/// <summary>
	/// コントローラーと Device：列挙、接続・切断、素性、設定変更・モード変更の通知、安全な取り外し、終了と再起動
	/// </summary>
	[Collection("Device manager")]
	public class ControllerTests : IDisposable
	{
		/// <summary>
		/// Shared by every test in the "Device manager" collection; it owns the UI thread and the
		/// current controller.
		/// </summary>
		private readonly DeviceManagerFixture fixture;

		public ControllerTests(DeviceManagerFixture fixture)
		{
			this.fixture = fixture;
		}

		public void Dispose()
		{
			// Runs after each test so the next one starts with an empty device list, whatever this
			// test left plugged.
			fixture.UnplugAll();
		}

		private Device[] List()
		{
			// GetDeviceList is read on the UI thread like every other controller call, and the
			// result is a snapshot, so tests call List again after waiting.
			return fixture.OnUi(() => { Device[] list; fixture.Controller.GetDeviceList(out list); return list; });
		}

		/// <summary>コントローラーを破棄して作り直す（起動時の列挙と、一度きりの StartDeviceNotify のため）</summary>
		private void FreshController()
		{
			// The old controller is disposed on the UI thread first, then Recreate clears the
			// singleton so the next GetInstance builds a controller that enumerates the bus when
			// it is created.
			fixture.OnUi(() => fixture.Controller.Dispose());
			fixture.Recreate();
		}

		/// <summary>接続・切断の通知を記録する（イベント, 機器ハンドル, 種別ビット）</summary>
		private List<Tuple<DeviceController.DeviceConnectEvent, uint, uint>> RecordConnections(out DeviceController.DelegateDeviceConnectionNotify handler)
		{
			List<Tuple<DeviceController.DeviceConnectEvent, uint, uint>> events = new List<Tuple<DeviceController.DeviceConnectEvent, uint, uint>>();
			// The handler runs on the UI thread while the test thread counts entries, hence the
			// lock; the tuple captures event kind, handle and type bits at notification time.
			handler = (s, e) => { lock (events) { events.Add(Tuple.Create(e.connectEvent, e.targetDevice.GetDeviceHandle(), e.targetDeviceType)); } };
			// Copied to a local because a lambda cannot capture an out parameter.
			DeviceController.DelegateDeviceConnectionNotify h = handler;
			fixture.OnUi(() => fixture.Controller.DeviceConnectionNotify += h);
			return events;
		}

		private List<Device.ModeChangeEventArgs> RecordModeChanges(Device device)
		{
			List<Device.ModeChangeEventArgs> changes = new List<Device.ModeChangeEventArgs>();
			// Subscribed on the UI thread; the lock guards the list against the test thread
			// polling its count.
			fixture.OnUi(() => device.ModeChangeNotify += (s, e) => { lock (changes) { changes.Add(e); } });
			return changes;
		}

		[Fact]
		public void J1_EnumerateRecorders_ListsConnectedSupportedRecordersAtStart()
		{
			// Plugged straight onto the bus because the controller is expected to skip this model,
			// and fixture.Plug would wait for it to appear in the list.
			SimulatedBus.Plug(SimulatedDeviceKind.OdiRecorder, "DS-4000", "E1", 1);
			COLDMDevice odi, dr;
			fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "E2", 4, out odi);
			fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "E3", 2, out dr);

			// Recreated after plugging so these devices are found by start-up enumeration rather
			// than by hot-plug notification.
			FreshController();

			Device[] list = List();
			// Sorting by handle makes the check independent of enumeration order; the directly
			// plugged recorder must be absent.
			Assert.Equal(new[] { odi.DeviceHandle, dr.DeviceHandle }, list.Select(d => d.GetDeviceHandle()).OrderBy(h => h));
			// Each model name is read on the UI thread, in the same handle order as the expected
			// array.
			Assert.Equal(new[] { "DS-9500", "DR-2200" }, list.OrderBy(d => d.GetDeviceHandle()).Select(d => fixture.OnUi(() => { string m; d.GetModelName(out m); return m; })));
		}

		[Theory]
		[InlineData(SimulatedDeviceKind.OdiRecorder, "DS-4000", 1u)]
		[InlineData(SimulatedDeviceKind.OdiRecorder, "DS-3300", 1u)]
		[InlineData(SimulatedDeviceKind.Directrec, "DR-2000", 2u)]
		[InlineData(SimulatedDeviceKind.Directrec, "DR-1000", 2u)]
		public void UnsupportedModel_IsLeftOutOfTheList(SimulatedDeviceKind kind, string model, uint mode)
		{
			COLDMDevice unsupported = SimulatedBus.Plug(kind, model, "U1", mode);
			COLDMDevice supported;
			// A supported model of the same kind is plugged alongside, which proves the list is
			// not simply empty.
			fixture.Plug(kind, kind == SimulatedDeviceKind.Directrec ? "DR-2100" : "DS-3500", "U2", mode, out supported);

			Assert.Equal(new[] { supported.DeviceHandle }, List().Select(d => d.GetDeviceHandle()));
			// FindDevice returning null confirms the unsupported handle never reached the
			// controller's list.
			Assert.Null(fixture.FindDevice(unsupported.DeviceHandle));
		}

		[Fact]
		public void J2_ConnectDisconnectNotification_ReplaysListedDevicesThenReportsHotPlug()
		{
			// A fresh controller guarantees StartDeviceNotify has not yet been called on it.
			FreshController();
			COLDMDevice odi, dr;
			// Plugged before notification starts, so its add event can only come from
			// StartDeviceNotify replaying the listed devices.
			fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "C1", 4, out odi);
			DeviceController.DelegateDeviceConnectionNotify handler;
			var events = RecordConnections(out handler);
			try
			{
				fixture.OnUi(() => fixture.Controller.StartDeviceNotify());
				// A second call must not replay again: a duplicate add would break the exact
				// three-event sequence below.
				fixture.OnUi(() => fixture.Controller.StartDeviceNotify());
				Device drDevice = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "C2", 2, out dr);
				Assert.NotNull(drDevice);
				SimulatedBus.Unplug(dr);
				// Waits for the replayed add, the hot-plug add and the disconnect.
				Assert.True(fixture.WaitFor(() => { lock (events) { return events.Count == 3; } }));
				// Settle gives any extra event time to arrive, so the equality below would catch a
				// duplicate.
				fixture.Settle();

				// The replayed recorder reports type bits 0, while the device hot-plugged in mode
				// 2 reports 0x6 on both its add and its disconnect.
				Assert.Equal(new[]
				{
					Tuple.Create(DeviceController.DeviceConnectEvent.EventAddConnection, odi.DeviceHandle, 0u),
					Tuple.Create(DeviceController.DeviceConnectEvent.EventAddConnection, dr.DeviceHandle, 0x6u),
					Tuple.Create(DeviceController.DeviceConnectEvent.EvendDisConnection, dr.DeviceHandle, 0x6u),
				}, events);
				Assert.Equal(new[] { odi.DeviceHandle }, List().Select(d => d.GetDeviceHandle()));
			}
			finally
			{
				// Unsubscribed in finally so a failed assertion does not leave a handler on the
				// shared controller.
				fixture.OnUi(() => fixture.Controller.DeviceConnectionNotify -= handler);
			}
		}

		[Fact]
		public void J3_IdentityAndState_OdiRecorderAndDirectrec()
		{
			COLDMDevice odiDm, drDm;
			// Defaults set before plugging are what the Device later reads back through the
			// simulated bus.
			SimulatedDevice readOnly = new SimulatedDevice(SimulatedDeviceKind.OdiRecorder, "DS-9500", "ID-ODI");
			readOnly.SetDefault("DataLossPreventionSetting", 1);
			readOnly.SetDefault("FirmwareVersion", 0x00020005u);
			readOnly.SetDefault("FirmwareVersionSub", 0x0001000Cu);
			// Status 1 is expected to surface as DeviceStatus.Busy below.
			readOnly.SetDefault("Status", 1u);
			Device odi = fixture.Plug(readOnly, 4, out odiDm);
			SimulatedDevice slider = new SimulatedDevice(SimulatedDeviceKind.Directrec, "DR-2200", "ID-DR");
			// Button type 1 on this device is expected to surface as SliderType.
			slider.SetDefault("IOLDMHIDOperation.ButtonType", 1u);
			Device dr = fixture.Plug(slider, 2, out drDm);

			fixture.OnUi(() =>
			{
				DeviceInfo info;
				Assert.Equal(ResultCode.MINOZA_SUCCESS, odi.GetDeviceInformation(out info));
				// Object arrays let one assertion compare fields of mixed types in order.
				Assert.Equal(new object[] { "OLYMPUS", "DS-9500", 0x07B4u, 0x0219u, "ID-ODI", 0x00020005u, DeviceStatus.Busy, odiDm.DeviceHandle },
					new object[] { info.manufacture, info.product, info.venderID, info.productID, info.serialNumber, info.version, info.status, info.deviceHandle });
				Assert.Equal(ResultCode.MINOZA_SUCCESS, dr.GetDeviceInformation(out info));
				Assert.Equal(new object[] { "DR-2200", 0x0230u, "ID-DR", DeviceStatus.Ready }, new object[] { info.product, info.productID, info.serialNumber, info.status });

				string model, serial, main, sub;
				odi.GetModelName(out model);
				dr.GetSerialNumber(out serial);
				odi.GetVersion(out main, out sub);
				// Version words render as major.minor with a two-digit decimal minor: 0x00020005
				// gives "2.05" and 0x0001000C gives "1.12".
				Assert.Equal(new[] { "DS-9500", "ID-DR", "2.05", "1.12" }, new[] { model, serial, main, sub });

				DeviceTypeKind odiType, drType;
				odi.GetType(out odiType);
				dr.GetType(out drType);
				Assert.Equal(new[] { DeviceTypeKind.MinozaODI, DeviceTypeKind.MinozaDirectrec }, new[] { odiType, drType });
				Assert.Equal(new[] { MinozaDeviceDetailType.DvrDictationModel, MinozaDeviceDetailType.DrDirectrecII }, new[] { odi.DeviceDetailType, dr.DeviceDetailType });
				Assert.False(odi.IsGeneralDevice || dr.IsGeneralDevice);

				uint odiMode, drMode, odiSupport, drSupport;
				odi.GetMode(out odiMode);
				dr.GetMode(out drMode);
				odi.GetSupportMode(out odiSupport);
				dr.GetSupportMode(out drSupport);
				// The recorder plugged in mode 4 reports 0xF for both mode and supported mode; the
				// device plugged in mode 2 reports 0x6 for both.
				Assert.Equal(new[] { 0xFu, 0x6u, 0xFu, 0x6u }, new[] { odiMode, drMode, odiSupport, drSupport });

				ButtonType odiButton, drButton;
				odi.GetButtonType(out odiButton);
				dr.GetButtonType(out drButton);
				Assert.Equal(new[] { ButtonType.ButtonType, ButtonType.SliderType }, new[] { odiButton, drButton });

				Assert.True(odi.IsCommunicationEnable() && dr.IsCommunicationEnable());
				// Here only the recorder with DataLossPreventionSetting set reports read-only
				// mode.
				Assert.True(odi.EnablesReadOnlyMode());
				Assert.False(dr.EnablesReadOnlyMode());
			});

			COLDMDevice storageDm, silentDm;
			// Plugged in mode 1, this recorder reports mode 0x1 and no read-only mode.
			Device storage = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "ID-ST", 1, out storageDm);
			// With an empty serial number, this device reports communication as disabled.
			Device silent = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "", 2, out silentDm);
			fixture.OnUi(() =>
			{
				uint mode;
				storage.GetMode(out mode);
				Assert.Equal(0x1u, mode);
				Assert.False(storage.EnablesReadOnlyMode());
				Assert.True(storage.IsCommunicationEnable());
				Assert.False(silent.IsCommunicationEnable());
			});
		}

		[Fact]
		public void J3_ClassicAndOlderRecordersAreGeneralDevices()
		{
			// Ver3 以降の設定を持たないクラシック機（アクティブメディアは 1）と、フォルダ構成も持たない旧い機器
			SimulatedDevice classic = new SimulatedDevice(SimulatedDeviceKind.OdiRecorder, "DS-5000", "ID-CL");
			classic.SetDefault("SinceVer3Settings", false);
			classic.SetDefault("ActiveMediaSetting", (byte)1);
			SimulatedDevice older = new SimulatedDevice(SimulatedDeviceKind.OdiRecorder, "DS-2400", "ID-OLD");
			older.SetDefault("SinceVer3Settings", false);
			older.SetDefault("RecorderFolderStructure", false);
			COLDMDevice classicDm, olderDm;
			Device classicDev = fixture.Plug(classic, 4, out classicDm);
			Device olderDev = fixture.Plug(older, 4, out olderDm);

			fixture.OnUi(() =>
			{
				// The classic recorder maps to DvrGeneralNew; the older one without folder
				// structure maps to DvrGeneralOld. Both count as general devices.
				Assert.Equal(new[] { MinozaDeviceDetailType.DvrGeneralNew, MinozaDeviceDetailType.DvrGeneralOld }, new[] { classicDev.DeviceDetailType, olderDev.DeviceDetailType });
				Assert.True(classicDev.IsGeneralDevice && olderDev.IsGeneralDevice);

				StorageDevice storage = classicDev.storageDev;
				int index;
				uint job;
				Assert.Equal(ResultCode.SUCCESS, storage.GetActiveVolumeIndex(out index));
				Assert.Equal(1, index);
				// On a general device the active volume can be read but not set, and job number
				// access fails with a format failure.
				Assert.Equal(ResultCode.JUDGE_NO_SUPPORT, storage.SetActiveVolumeIndex(0));
				Assert.Equal(ResultCode.JUDGE_DEVICE_FORMAT_FAILURE, storage.GetJobNumber(out job));
				Assert.Equal(ResultCode.JUDGE_DEVICE_FORMAT_FAILURE, storage.SetJobNumber(7));
			});
			// Read from the simulated device after the rejected set, this confirms
			// SetActiveVolumeIndex(0) wrote nothing.
			Assert.Equal((byte)1, classic.GetValue("ActiveMediaSetting"));
		}

		[Fact]
		public void J9_SettingChangeNotification_RaisesItemsAndRefreshesCachedValues()
		{
			COLDMDevice odiDm, drDm;
			Device odi = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "S1", 4, out odiDm);
			Device dr = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "S2", 2, out drDm);
			List<string> raised = new List<string>();
			fixture.OnUi(() =>
			{
				// Each entry records the device, the large item and the small item; small items
				// print in decimal, so 0x000D appears as 13 and 0x0100 as 256.
				odi.ChangeDeviceSetting += (s, e) => { lock (raised) { raised.Add("odi " + e.changeLargeItem + " " + e.changeSmallItem); } };
				dr.ChangeDeviceSetting += (s, e) => { lock (raised) { raised.Add("dr " + e.changeLargeItem + " " + e.changeSmallItem); } };
			});
			// These values change only on the simulated device; the Device keeps its cached copies
			// until a change notification makes it reread them.
			odiDm.Device.SetDefault("AuthorID", "DR.SMITH");
			drDm.Device.SetDefault("ModelName", "DR-2300");

			SimulatedBus.ChangeSetting(odiDm, 1, 0x0100);	// DVR / DeviceInfo（作成者 ID を読み直す）
			SimulatedBus.ChangeSetting(odiDm, 5, 0x000D);	// AudioControl / MicSense
			SimulatedBus.ChangeSetting(odiDm, 1, 0x0101);	// DVR / RecorderCoreInfo（通知しない）
			SimulatedBus.ChangeSetting(odiDm, 4, 0x0005);	// Directrec の項目（ODI には通知しない）
			SimulatedBus.ChangeSetting(drDm, 4, 0x0000);	// Directrec / DeviceInfo（型番を読み直す）
			// Three of the five changes should be raised. The test waits for at least three and
			// then settles, so an unexpected fourth would show up in the equality.
			Assert.True(fixture.WaitFor(() => { lock (raised) { return raised.Count >= 3; } }));
			fixture.Settle();
			// Sorted because notifications from two devices may interleave.
			Assert.Equal(new[] { "dr ChangeDirectrec 0", "odi ChangeAudioControl 13", "odi ChangeDVR 256" }, raised.OrderBy(r => r));

			// 切断後は保持値が返る：通知で読み直した値になっていること
			SimulatedBus.Unplug(odiDm);
			SimulatedBus.Unplug(drDm);
			Assert.True(fixture.WaitFor(() => List().Length == 0));
			fixture.OnUi(() =>
			{
				string author, model;
				// With both devices gone these getters return cached values, so seeing the new
				// ones proves the notifications triggered a reread.
				odi.GetAuthorID(out author);
				dr.GetModelName(out model);
				Assert.Equal(new[] { "DR.SMITH", "DR-2300" }, new[] { author, model });
			});
		}

		[Fact]
		public void J10_ModeChange_ReenumeratedRecorderRaisesModeChangeNotify()
		{
			COLDMDevice dm, drDm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "M1", 4, out dm);
			Device dr = fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "M2", 2, out drDm);
			var changes = RecordModeChanges(device);

			// The device in mode 2 rejects Storage as non-compatible. The recorder plugged in mode
			// 4 rejects Composite with an argument-range error.
			Assert.Equal(ResultCode.ERR_NON_COMPATIBLE_DEVICE, fixture.OnUi(() => dr.SetMode(SetModeKind.Storage)));
			Assert.Equal(ResultCode.ERR_INVALID_ARG_RANGE, fixture.OnUi(() => device.SetMode(SetModeKind.Composite)));

			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => device.SetMode(SetModeKind.Storage)));
			// SetMode returns before re-enumeration; the mode change arrives later as a
			// ModeChangeNotify on the same Device object.
			Assert.True(fixture.WaitFor(() => { lock (changes) { return changes.Count == 1; } }));
			fixture.Settle();
			Assert.Equal(new[] { 0x1u, 0x1u }, new[] { changes[0].deviceMode, changes[0].deviceType });
			uint storageHandle = device.GetDeviceHandle();
			// Re-enumeration gives the recorder a new handle, but the test still holds the same
			// Device instance.
			Assert.NotEqual(dm.DeviceHandle, storageHandle);
			Assert.Equal(0x1u, fixture.OnUi(() => { uint mode; device.GetMode(out mode); return mode; }));
			Assert.NotNull(device.storageDev);
			// In storage mode the Device holds a storage object and no HID object.
			Assert.Null(device.hidDev);

			// Reconnect switches back; the second notification reports 0xF for both mode and type.
			Assert.Equal(ResultCode.MINOZA_SUCCESS, fixture.OnUi(() => device.Reconnect(SetModeKind.Composite)));
			Assert.True(fixture.WaitFor(() => { lock (changes) { return changes.Count == 2; } }));
			fixture.Settle();
			Assert.Equal(new[] { 0xFu, 0xFu }, new[] { changes[1].deviceMode, changes[1].deviceType });
			Assert.NotNull(device.hidDev);
			// Both devices are still listed, so neither mode change added or removed list entries.
			Assert.Equal(2, List().Length);
		}

		[Fact]
		public void ModeChangePending_DisconnectOfOldHandleKeepsTheDevice()
		{
			// Notifications are started so any connect or disconnect for the old handle would
			// reach the recorder.
			fixture.OnUi(() => fixture.Controller.StartDeviceNotify());
			COLDMDevice dm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "P1", 1, out dm);
			DeviceController.DelegateDeviceConnectionNotify handler;
			var events = RecordConnections(out handler);
			var changes = RecordModeChanges(device);
			try
			{
				fixture.OnUi(() =>
				{
					// After a successful SetMode the device counts as not connected until
					// re-enumeration completes. Queries and a second SetMode therefore fail with
					// ERR_DEVICE_NOT_CONNECTED.
					Assert.Equal(ResultCode.MINOZA_SUCCESS, device.SetMode(SetModeKind.Composite));
					DeviceInfo info;
					ButtonType button;
					Assert.Equal(ResultCode.ERR_DEVICE_NOT_CONNECTED, device.GetDeviceInformation(out info));
					Assert.Equal(ResultCode.ERR_DEVICE_NOT_CONNECTED, device.GetButtonType(out button));
					Assert.Equal(ResultCode.ERR_DEVICE_NOT_CONNECTED, device.SetMode(SetModeKind.Storage));
				});
				Assert.True(fixture.WaitFor(() => { lock (changes) { return changes.Count == 1; } }));
				fixture.Settle();

				// The old handle's departure and the new handle's arrival are absorbed into the
				// pending mode change: no connection events fire and the same Device stays listed.
				Assert.Empty(events);
				Assert.Same(device, List().Single());
				Assert.Equal(new[] { 0xFu, 0xFu }, new[] { changes[0].deviceMode, changes[0].deviceType });
				Assert.NotEqual(dm.DeviceHandle, device.GetDeviceHandle());
			}
			finally
			{
				fixture.OnUi(() => fixture.Controller.DeviceConnectionNotify -= handler);
			}
		}

		[Fact]
		public void SameHandleReattach_RebuildsTheDeviceWithoutConnectEvent()
		{
			fixture.OnUi(() => fixture.Controller.StartDeviceNotify());
			COLDMDevice dm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "R1", 4, out dm);
			StorageDevice before = device.storageDev;
			DeviceController.DelegateDeviceConnectionNotify handler;
			var events = RecordConnections(out handler);
			var changes = RecordModeChanges(device);
			try
			{
				// The reattach should surface as a mode change on the existing Device, not as
				// connection events, with its storage object rebuilt.
				SimulatedBus.Reattach(dm);
				Assert.True(fixture.WaitFor(() => { lock (changes) { return changes.Count == 1; } }));
				fixture.Settle();

				Assert.Empty(events);
				Assert.Same(device, List().Single());
				Assert.Equal(new[] { 0xFu, 0xFu }, new[] { changes[0].deviceMode, changes[0].deviceType });
				Assert.NotNull(device.storageDev);
				Assert.NotSame(before, device.storageDev);
			}
			finally
			{
				fixture.OnUi(() => fixture.Controller.DeviceConnectionNotify -= handler);
			}
		}

		[Fact]
		public void StorageHalfRemoval_DropsStorageAndKeepsTheDevice()
		{
			fixture.OnUi(() => fixture.Controller.StartDeviceNotify());
			COLDMDevice dm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "H1", 4, out dm);
			DeviceController.DelegateDeviceConnectionNotify handler;
			var events = RecordConnections(out handler);
			var changes = RecordModeChanges(device);
			try
			{
				// Removing only part 0x1 drops the mode from 0xF to 0xE with type bits 0. The
				// storage object goes and the HID object stays.
				SimulatedBus.Unplug(dm, 0x1);
				Assert.True(fixture.WaitFor(() => { lock (changes) { return changes.Count == 1; } }));
				fixture.Settle();

				Assert.Empty(events);
				Assert.Same(device, List().Single());
				Assert.Equal(new[] { 0xEu, 0x0u }, new[] { changes[0].deviceMode, changes[0].deviceType });
				Assert.Null(device.storageDev);
				Assert.NotNull(device.hidDev);

				// Unplugging the rest removes the device, and a disconnect is the only connection
				// event of the whole test.
				SimulatedBus.Unplug(dm);
				Assert.True(fixture.WaitFor(() => List().Length == 0));
				fixture.Settle();
				Assert.Equal(DeviceController.DeviceConnectEvent.EvendDisConnection, events.Single().Item1);
			}
			finally
			{
				fixture.OnUi(() => fixture.Controller.DeviceConnectionNotify -= handler);
			}
		}

		[Fact]
		public void J11_SafeRemoval_DeviceInUseIsRemovedOnlyAfterRelease()
		{
			COLDMDevice dm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "A1", 4, out dm);
			// A critical section on the storage object marks the device as in use; it is returned
			// as IDisposable so it can be released later on the UI thread.
			IDisposable inUse = fixture.OnUi(() =>
			{
				AutoCriticalSection section = new AutoCriticalSection(device, DeviceObjectKind.Storage);
				Assert.True(section.IsEnable());
				return (IDisposable)section;
			});

			// 切断処理が取り外しを待ち始めると、新しい使用は受け付けない
			SimulatedBus.Unplug(dm);
			// Polls until a new section can no longer be entered, which shows the disconnect is
			// now waiting for release.
			Assert.True(fixture.WaitFor(() => fixture.OnUi(() =>
			{
				AutoCriticalSection probe = new AutoCriticalSection(device);
				using (probe)
				{
					return !probe.IsEnable();
				}
			})));
			// After half a second the device must still be listed, because the section is still
			// held.
			Thread.Sleep(500);
			Assert.Same(device, List().Single());

			// Releasing the section lets the pending removal finish.
			fixture.OnUi(() => inUse.Dispose());
			Assert.True(fixture.WaitFor(() => List().Length == 0));
			// IncrementRef on the removed device returns 0.
			Assert.Equal(0, fixture.OnUi(() => DeviceController.IncrementRef(device)));

			fixture.OnUi(() =>
			{
				// While an AutoCriticalSectionInvoke is alive, CanRemoveInvoke reports false;
				// disposing it restores true.
				IDisposable invoke = new AutoCriticalSectionInvoke();
				Assert.False(DeviceController.CanRemoveInvoke());
				invoke.Dispose();
				Assert.True(DeviceController.CanRemoveInvoke());
			});
			// Leaves the next test a newly created controller.
			FreshController();
		}

		[Fact]
		public void J12_ShutdownAndRestart()
		{
			fixture.OnUi(() => fixture.Controller.StartDeviceNotify());
			COLDMDevice first, second, third;
			fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "Z1", 4, out first);
			fixture.Plug(SimulatedDeviceKind.Directrec, "DR-2200", "Z2", 2, out second);
			DeviceController.DelegateDeviceConnectionNotify handler;
			var events = RecordConnections(out handler);
			try
			{
				// RestartDeviceManager：一覧の機器を切断し、デバイスマネージャの解放（Mono では例外）で戻る
				fixture.OnUi(() => fixture.Controller.RestartDeviceManager());
				fixture.Settle();
				Assert.Empty(List());
				// Each device listed before the restart receives a disconnect event.
				Assert.Equal(new[] { first.DeviceHandle, second.DeviceHandle },
					events.Where(e => e.Item1 == DeviceController.DeviceConnectEvent.EvendDisConnection).Select(e => e.Item2).OrderBy(h => h));

				// 通知は生きている：つなぎ直した機器は一覧に載る
				Assert.NotNull(fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "Z3", 4, out third));
			}
			finally
			{
				fixture.OnUi(() => fixture.Controller.DeviceConnectionNotify -= handler);
			}

			// Dispose：機器を解放し、以後の通知を受けない
			DeviceController disposed = fixture.Controller;
			// Dispose empties the list and stops the controller from picking up later bus
			// notifications.
			fixture.OnUi(() => disposed.Dispose());
			Assert.Empty(List());
			// Plugged straight onto the bus because it must never appear in the list, and
			// fixture.Plug would wait for it to appear.
			COLDMDevice late = SimulatedBus.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "Z4", 4);
			fixture.Settle();
			Assert.Empty(List());

			// The new controller's start-up enumeration finds every device still on the bus,
			// including the one plugged after Dispose.
			fixture.Recreate();
			Assert.Equal(new[] { first.DeviceHandle, second.DeviceHandle, third.DeviceHandle, late.DeviceHandle }, List().Select(d => d.GetDeviceHandle()).OrderBy(h => h));
		}

		[Fact]
		public void J12_RestartDisconnectsARecorderWhoseModeChangeIsPending()
		{
			fixture.OnUi(() => fixture.Controller.StartDeviceNotify());
			COLDMDevice dm;
			Device device = fixture.Plug(SimulatedDeviceKind.OdiRecorder, "DS-9500", "Z5", 4, out dm);
			DeviceController.DelegateDeviceConnectionNotify handler;
			var events = RecordConnections(out handler);

			// 戻らなければ UI スレッドは切断処理で回り続ける（以後の UI 呼び出しも戻らない）
			Task restart = Task.Run(() => fixture.OnUi(() =>
			{
				Assert.Equal(ResultCode.MINOZA_SUCCESS, device.SetMode(SetModeKind.Storage));
				fixture.Controller.RestartDeviceManager();
			}));
			// The ten-second bound detects a UI thread stuck in the restart's disconnect handling.
			Assert.True(restart.Wait(10000));
			fixture.OnUi(() => fixture.Controller.DeviceConnectionNotify -= handler);
			// The disconnect carries the handle from before the pending mode change.
			Assert.Equal(dm.DeviceHandle, events.Single(e => e.Item1 == DeviceController.DeviceConnectEvent.EvendDisConnection).Item2);

			// 新しいモードで再列挙された機器は新しい機器として載る
			Assert.True(fixture.WaitFor(() => List().Length == 1 && List()[0] != device));
		}
	}
}
