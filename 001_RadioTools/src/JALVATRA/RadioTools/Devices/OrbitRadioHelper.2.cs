/*
 * Reads and parses radio information: one method fetches one SNMP value per channel by appending
 * the channel numbers 1 to 7 to a base identifier. The two others scan multi-line status text line
 * by line with regular expressions, optionally dropping entries whose channel group is not a fixed
 * expected value.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Configuration;
using JALVATRA.RadioTools.Constants;

namespace JALVATRA.RadioTools.Devices
{
	public static class OrbitRadioHelper
	{
		public static IEnumerable<string> EnumRadioChannels(Snmp device, bool excludeNoChannel)
		{
			for (int channel = 1; channel <= 7; channel++)
			{
				string value = BaseSnmp.ResultToString(device.Get(cb.qz(95302580) + channel), SnmpConversionOptions.None);
				// A no-output reply becomes Messages.NA, so exactly seven values are yielded even
				// when some channels return nothing.
				if (BaseSnmp.IsNoOutputMessage(value))
					value = Messages.NA;
				yield return value;
			}
		}

		public static IEnumerable<string> EnumRadioFields(string radioStatus, bool excludeNoChannel, bool excludeValue, bool refinedValue)
		{
			string value = null;

			var matches = radioStatus.Split(new[] { cb.qz(95318627), cb.qz(95310766) }, StringSplitOptions.RemoveEmptyEntries);
			for (int index = 0; index < matches.Length; ++index)
			{
				var row = matches[index].Replace('_', ' ');

				// Two-step state: a null value means a first-pattern line is awaited; once its
				// group is captured, lines are skipped until a second-pattern line matches, which
				// yields or drops the value and resets it.
				if (value == null)
				{
					var match = Regex.Match(row, cb.qz(95302609));

					if (!match.Success)
						continue;

					value = match.Groups[cb.qz(95302646)].Value;
					continue;
				}

				var result = Regex.Match(row, cb.qz(95302652));
				if (result.Success)
				{
					if (result.Groups[cb.qz(95302436)].Value != cb.qz(95302455) && excludeNoChannel)
					{
						value = null;
						continue;
					}
					else
					{
						yield return value;
					}

					value = null;
				}
			}
		}

		public static IEnumerable<string> EnumRadioRegistrations(string registrationsSnmpRawText, bool excludeNoChannel)
		{
			var matches = registrationsSnmpRawText.Split(new[] { cb.qz(95318627), cb.qz(95310766) }, StringSplitOptions.RemoveEmptyEntries);
			for (int index = 0; index < matches.Length; ++index)
			{
				var regRow = Regex.Match(matches[index], cb.qz(95302460));

				if (regRow.Success && ((regRow.Groups[cb.qz(95302436)].Value == cb.qz(95302455)) || !excludeNoChannel))
				{
					yield return regRow.Groups[cb.qz(95302646)].Value;
				}
			}
		}
	}
}
