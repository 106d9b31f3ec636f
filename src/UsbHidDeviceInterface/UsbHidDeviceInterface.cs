/*
 * Declares the contract for a USB HID device and its data types, with no implementation. A device
 * lists top-level collections; each collection has a main usage page and read-only button and
 * value usage lists for input, output and feature reports. Input is delivered through button and
 * value-array events, while output and feature values are set or read by usage page and usage. The
 * device-level methods take the same usagePage and usage pair as the collection methods, plus a
 * leading mainUsagePage argument.
 */
using System;
using System.Collections.ObjectModel;

namespace UsbHidDeviceInterface
{

	public class ButtonUsage
	{
		public byte ReportId { get; set; }
		public ushort UsagePage { get; set; }
		public ushort Usage { get; set; }
		public bool IsAbsolute { get; set; }
	}

	public class ValueUsage
	{
		public byte ReportId { get; set; }
		public UsageType UsageType { get; set; }
		public ushort UsagePage { get; set; }
		public ushort Usage { get; set; }
		public int ValueBytes { get; set; }
	}

	public class HidButtonInputEventArgs : EventArgs
	{
		public ushort MainUsagePage { get; set; }
		public ButtonUsage UsageInfo { get; set; }
		/// <summary>
		/// A button input carries a single on/off state.
		/// </summary>
		public bool Value { get; set; }
	}

	public class HidValueArrayInputEventArgs : EventArgs
	{
		public ushort MainUsagePage { get; set; }
		public ValueUsage UsageInfo { get; set; }
		/// <summary>
		/// A value-array input carries its raw bytes rather than a decoded number.
		/// </summary>
		public byte[] Value { get; set; }
	}

	/// <summary>
	/// Adds no members to ApplicationException, so callers can tell it apart only by its type.
	/// </summary>
	public class DeviceRemovedException : ApplicationException { }

	public interface ITopLevelCollection
	{
		string DevicePath { get; }
		ushort MainUsagePage { get; }
		string MainUsagePageName { get; }

		ReadOnlyCollection<ButtonUsage> InputButtonUsages { get; }
		ReadOnlyCollection<ButtonUsage> OutputButtonUsages { get; }
		ReadOnlyCollection<ValueUsage> InputValueUsages { get; }
		ReadOnlyCollection<ValueUsage> OutputValueUsages { get; }
		ReadOnlyCollection<ButtonUsage> FeatureButtonUsages { get; }
		ReadOnlyCollection<ValueUsage> FeatureValueUsages { get; }

		bool IsOpen { get; }
		/// <summary>
		/// Open reports its outcome as a bool rather than by throwing.
		/// </summary>
		bool Open();
		void Close();

		/// <summary>
		/// Takes plain ints for the page and usage, while the usage lists hold them as ushort.
		/// </summary>
		bool HasUsage(int usagePage, int usage, UsageType usageType, ReportType reportType);
		bool IsButtonUsageAbsolute(int usagePage, int usage, ReportType reportType);

		void SetHidButtonOutput(int usagePage, int usage, bool value);
		void SetHidValueArrayOutput(int usagePage, int usage, Byte[] value);

		Boolean GetHidButtonFeature(int usagePage, int usage);
		void SetHidButtonFeature(int usagePage, int usage, bool value);

		event EventHandler<HidButtonInputEventArgs> ButtonInputReceived;
		event EventHandler<HidValueArrayInputEventArgs> ValueArrayInputReceived;

		void SetHidButtonInputInternalStateToOn(int usagePage, int usage);
	}

	/// <summary>
	/// Implements IDisposable, so callers are expected to dispose a device when finished with it.
	/// </summary>
	public interface IUsbHidDevice : IDisposable
	{
		string Name { get; }
		int VendorId { get; }
		int ProductId { get; }
		Version FirmwareVersion { get; }
		string SerialNumber { get; }
		string DeviceInstanceId { get; }
		Boolean IsMsLyncCertified { get; }
		Boolean HasGnProtocolSupport { get; }

		ReadOnlyCollection<ITopLevelCollection> TopLevelCollections { get; }

		bool HasUsage(int mainUsagePage, int usagePage, int usage, UsageType usageType, ReportType reportType);

		void SetHidButtonOutput(int mainUsagePage, int usagePage, int usage, bool value);
		void SetHidValueArrayOutput(int mainUsagePage, int usagePage, int usage, Byte[] value);

		Boolean GetHidButtonFeature(int mainUsagePage, int usagePage, int usage);
		void SetHidButtonFeature(int mainUsagePage, int usagePage, int usage, Boolean value);

		event EventHandler DeviceRemoved;
	}

	/// <summary>
	/// No explicit values are given, so the members are numbered 0, 1 and 2 in declaration order.
	/// </summary>
	public enum ReportType
	{
		InputReport,
		OutputReport,
		FeatureReport
	}

	public enum UsageType
	{
		UsageButton,
		UsageValue,
		UsageValueArray
	}
}
