using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class GEMercuryDeviceBinder : DeviceViewBuilder<GEMercuryDynDevice>
{
	public GEMercuryDeviceBinder()
	{
		jin(ActionItem.Keys.NameKeyA, StringTable.bpv(-2109396164));
		base.bnw(ActionItem.Keys.NameKeyB, (Func<object>)null);
		base.bnw(ActionItem.Keys.NameKeyC, (Func<object>)null);
		// The two upload actions get no value provider and run their handler when invoked; the
		// argument they receive is ignored.
		bnw(ActionItem.Keys.NameKeyD, null, OnUploadConfig);
		bnw(ActionItem.Keys.NameKeyE, null, OnPickAndUploadConfig);
		jin(ActionItem.Keys.NameKeyG, default(FileServerProtocol));
	}

	private void OnUploadConfig(object argument)
	{
		// Only this action passes the bound device model; the picking variant does not.
		DeviceConfigTransfer.UploadConfig(cju(), DeviceModel, cjw());
	}

	private void OnPickAndUploadConfig(object argument)
	{
		DeviceConfigTransfer.PickAndUploadConfig(cju(), cjw());
	}
}
