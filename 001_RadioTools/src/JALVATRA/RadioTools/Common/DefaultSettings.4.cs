/*
 * Exposes two lazily built sequences over the settings: the radio kinds whose settings groups are
 * enabled, and a flattened list of reflected property pairs taken from Special. Both are
 * iterators, so they reread the current settings on every enumeration instead of caching a result.
 */
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace JALVATRA.RadioTools.Common
{
    public partial class DefaultSettings
    {
        /// <summary>
        /// Yields kinds in this fixed order, checking each group's Enabled flag only when the
        /// enumerator reaches it. With nothing enabled the sequence is empty.
        /// </summary>
        private IEnumerable<RadioKind> PassiveRadios
        {
            get
            {
                if (_4RF.Enabled)
                {
                    yield return RadioKind._4RF;
                }
                if (Cambium.Enabled)
                {
                    yield return RadioKind.Cambium;
                }
                if (Cradlepoint.Enabled)
                {
                    yield return RadioKind.Cradlepoint;
                }
                if (Narrowband.Enabled)
                {
                    yield return RadioKind.Narrowband;
                }
                if (Intrepid.Enabled)
                {
                    yield return RadioKind.Intrepid;
                }
                if (LanExtended.Enabled)
                {
                    yield return RadioKind.LanExtended;
                }
                if (FreeWave.Enabled)
                {
                    yield return RadioKind.FreeWave;
                }
                if (FreeWaveSerial.Enabled)
                {
                    yield return RadioKind.FreeWaveSerial;
                }
                if (Radwin.Enabled)
                {
                    yield return RadioKind.Radwin;
                }
                if (SierraWireless.Enabled)
                {
                    yield return RadioKind.SierraWireless;
                }
                if (Ubiquiti.Enabled)
                {
                    yield return RadioKind.Ubiquiti;
                }
                if (Serial.Enabled)
                {
                    yield return RadioKind.Serial;
                }
            }
        }

        /// <summary>
        /// Pairs every (string, PropertyInfo) entry under each Special key with that key's current
        /// value on this object, which becomes Item1 of each tuple.
        /// </summary>
        private IEnumerable<Tuple<object, string, PropertyInfo>> HandsOff
        {
            get
            {
                foreach (var p in Special)
                {
                    // Read once per key by reflection and shared by all tuples for that key.
                    var o = p.Key.GetValue(this, null);

                    foreach (var c in p.Value)
                    {
                        yield return new Tuple<object, string, PropertyInfo>(o, c.Item1, c.Item2);
                    }
                }
            }
        }
    }
}
