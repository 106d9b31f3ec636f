/*
 * Main builds two usage descriptions by hand and calls the console handlers directly, passing null
 * as the sender, so no device or collection is opened. Each handler prints the event's main usage
 * page, the usage's page, usage and report id, then the reported value.
 */
using System;
using UsbHidDeviceInterface;

namespace UsbHidDeviceExample
{
	// A caller's handlers for ITopLevelCollection's input events, fed what a headset reports:
	// the telephony hook switch pressed and released, then a consumer volume value.
	public static class Program
	{
		static void OnButtonInput(object sender, HidButtonInputEventArgs e)
		{
			// Pages and usages print as uppercase hex padded to two digits, and the boolean Value
			// prints as on or off.
			Console.WriteLine($"button: main page 0x{e.MainUsagePage:X2}, page 0x{e.UsageInfo.UsagePage:X2} usage 0x{e.UsageInfo.Usage:X2}, report {e.UsageInfo.ReportId}, {(e.Value ? "on" : "off")}");
		}

		static void OnValueInput(object sender, HidValueArrayInputEventArgs e)
		{
			// BitConverter.ToString writes the bytes as hyphen-separated hex pairs, so the single
			// byte 0x05 prints as 05.
			Console.WriteLine($"value: main page 0x{e.MainUsagePage:X2}, page 0x{e.UsageInfo.UsagePage:X2} usage 0x{e.UsageInfo.Usage:X2}, report {e.UsageInfo.ReportId}, {e.UsageInfo.UsageType} {BitConverter.ToString(e.Value)}");
		}

		public static void Main()
		{
			var hookSwitch = new ButtonUsage { ReportId = 2, UsagePage = 0x0B, Usage = 0x20, IsAbsolute = true };
			OnButtonInput(null, new HidButtonInputEventArgs { MainUsagePage = 0x0B, UsageInfo = hookSwitch, Value = true });
			// The same hookSwitch instance is reused, so the press and release lines differ only
			// in on and off.
			OnButtonInput(null, new HidButtonInputEventArgs { MainUsagePage = 0x0B, UsageInfo = hookSwitch, Value = false });
			var volume = new ValueUsage { ReportId = 1, UsageType = UsageType.UsageValue, UsagePage = 0x0C, Usage = 0xE0, ValueBytes = 1 };
			OnValueInput(null, new HidValueArrayInputEventArgs { MainUsagePage = 0x0C, UsageInfo = volume, Value = new byte[] { 0x05 } });
		}
	}
}
