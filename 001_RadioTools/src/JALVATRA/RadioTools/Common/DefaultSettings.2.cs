/*
 * Gathers data for syncing settings. One iterator yields the radio kind of each enabled radio
 * settings object. The other flattens propertySourceMap into triples of owning object, name and
 * property, reading each owner from this instance by reflection. Both are lazy, so values are read
 * when a caller enumerates, not when the method is called.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using JALVATRA.RadioTools.Common;

namespace JALVATRA.RadioTools.Common
{
    public partial class DefaultSettings
    {
        #region Sync dictionary

        /// <summary>
        /// collects all the enabled RadioXxxx settings.
        /// </summary>
        private IEnumerable<RadioKind> GetEnabledRadioKinds()
        {
            // Kinds come out in this fixed order whatever their enum values are; if no Enabled
            // flag is set, the sequence is empty.
            if (_4RF.Enabled)
                yield return RadioKind._4RF;
            if (Cambium.Enabled)
                yield return RadioKind.Cambium;
            if (Cradlepoint.Enabled)
                yield return RadioKind.Cradlepoint;
            if (FreeWave.Enabled)
                yield return RadioKind.FreeWave;
            if (FreeWaveSerial.Enabled)
                yield return RadioKind.FreeWaveSerial;
            if (Intrepid.Enabled)
                yield return RadioKind.Intrepid;
            if (LanExtended.Enabled)
                yield return RadioKind.LanExtended;
            if (MimoMax.Enabled)
                yield return RadioKind.MimoMax;
            if (Microhard.Enabled)
                yield return RadioKind.Microhard;
            if (Narrowband.Enabled)
                yield return RadioKind.Narrowband;
            if (Ondas.Enabled)
                yield return RadioKind.Ondas;
            if (Radwin.Enabled)
                yield return RadioKind.Radwin;
            if (SierraWireless.Enabled)
                yield return RadioKind.SierraWireless;
            if (Serial.Enabled)
                yield return RadioKind.Serial;
            if (Ubiquiti.Enabled)
                yield return RadioKind.Ubiquiti;
            if (XetaWave.Enabled)
                yield return RadioKind.XetaWave;
        }

        private IEnumerable<Tuple<object, string, PropertyInfo>> GetSettingProperties()
        {
            foreach (var kvp in propertySourceMap)
            {
                // Each map key is read as a non-indexed property of this instance; the owner is
                // read once per entry and shared by all of that entry's triples, null included.
                object it = kvp.Key.GetValue(this, null);
                foreach (var item in kvp.Value) // List<Tuple<string, PropertyInfo>>
                    yield return new Tuple<object, string, PropertyInfo>(it, item.Item1, item.Item2);
            }
        }
        #endregion
    }
}
