/*
 * In its constructor, registers the UI actions for a GEMercuryDynDevice view. Two of them run
 * callbacks that pass the current device to DeviceConfigTransfer.
 */
using System;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;

internal sealed class GEMercuryDeviceBinder : DeviceViewBuilder<GEMercuryDynDevice>
{
	public GEMercuryDeviceBinder()
	{
		CreateUIActionOnly(ActionItem.Keys.NameKeyA, StringTable.bpv(-2109396164));
		base.CreateFuncUIAction(ActionItem.Keys.NameKeyB, (Func<object>)null);
		base.CreateFuncUIAction(ActionItem.Keys.NameKeyC, (Func<object>)null);
		CreateUIActionWithCallback(ActionItem.Keys.NameKeyD, null, OnUploadConfig);
		CreateUIActionWithCallback(ActionItem.Keys.NameKeyE, null, OnPickAndUploadConfig);
		CreateUIActionOnly(ActionItem.Keys.NameKeyG, default(FileServerProtocol));
	}

	/// <summary>
	/// Ignores the argument. Unlike the pick variant, it also passes DeviceModel.
	/// </summary>
	private void OnUploadConfig(object argument)
	{
		DeviceConfigTransfer.UploadConfig(GetDevice(), DeviceModel, Controller);
	}

	private void OnPickAndUploadConfig(object argument)
	{
		DeviceConfigTransfer.PickAndUploadConfig(GetDevice(), Controller);
	}
}
