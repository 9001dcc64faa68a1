/*
 * Logs an info and an error line with a fresh GUID marker through the SP_007 file logger, then
 * checks its log file under local application data.
 */
using System;
using System.IO;
using DSS.DSSLogger;
using Xunit;

namespace DSS.DeviceOperation.Tests
{
	public class LoggerTests
	{
		[Fact]
		public void J23_LoggedLineLandsInTheComponentsLogFile()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DSSLog");
			string marker = Guid.NewGuid().ToString();

			IDssLog log = LogManager.GetFileLogger(ComponentType.SP_007);
			log.Info("LoggerTests", "J23", marker);
			log.Error("LoggerTests", "J23", marker + "-error");

			// The marker keeps these lines distinct from earlier runs in the same file.
			string[] lines = File.ReadAllLines(Path.Combine(folder, ComponentType.SP_007 + ".log"));
			Assert.Contains(lines, l => l.Contains("LoggerTests.J23") && l.EndsWith(marker) && l.Contains("[INFO]"));
			Assert.Contains(lines, l => l.EndsWith(marker + "-error") && l.Contains("[ERROR]"));
			// Another component's log must not hold the marker; a missing file passes.
			Assert.False(File.Exists(Path.Combine(folder, ComponentType.AP_005 + ".log"))
				&& File.ReadAllText(Path.Combine(folder, ComponentType.AP_005 + ".log")).Contains(marker));
		}
	}
}
