/*
 * Lists which radio kinds are switched on and exposes the property bindings of each settings
 * group, both as lazy sequences that re-read the current state on every enumeration. Kinds checks
 * each kind's settings object in a fixed order and yields its RadioKind when it is enabled.
 * FieldBindings walks SettingsClasses. For each entry it reads the key as a value of this
 * instance, then pairs that object with every name and PropertyInfo listed for the entry. Callers
 * can then get or set each property on the object it belongs to.
 */
using JALVATRA.RadioTools.Common.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JALVATRA.RadioTools.Common
{
    public partial class DefaultSettings
    {
        /// <summary>
        /// Results follow the order of these checks, not enum or alphabetical order: MimoMax comes
        /// before Microhard and Siklu before Serial. Nothing is cached, so changing Enabled changes
        /// the next enumeration.
        /// </summary>
        public IEnumerable<RadioKind> Kinds
        {
            get
            {
                if (_4RF.Enabled) yield return RadioKind._4RF;
                if (Cambium.Enabled) yield return RadioKind.Cambium;
                if (Cradlepoint.Enabled) yield return RadioKind.Cradlepoint;
                if (Eltek.Enabled) yield return RadioKind.Eltek;
                if (FreeWave.Enabled) yield return RadioKind.FreeWave;
                if (FreeWaveSerial.Enabled) yield return RadioKind.FreeWaveSerial;
                if (Intrepid.Enabled) yield return RadioKind.Intrepid;
                if (Kinetics.Enabled) yield return RadioKind.Kinetics;
                if (LanExtended.Enabled) yield return RadioKind.LanExtended;
                if (MimoMax.Enabled) yield return RadioKind.MimoMax;
                if (Microhard.Enabled) yield return RadioKind.Microhard;
                if (Narrowband.Enabled) yield return RadioKind.Narrowband;
                if (Ondas.Enabled) yield return RadioKind.Ondas;
                if (Phoenix.Enabled) yield return RadioKind.Phoenix;
                if (Radwin.Enabled) yield return RadioKind.Radwin;
                if (RedLion.Enabled) yield return RadioKind.RedLion;
                if (SierraWireless.Enabled) yield return RadioKind.SierraWireless;
                if (Siklu.Enabled) yield return RadioKind.Siklu;
                if (Serial.Enabled) yield return RadioKind.Serial;
                if (Ubiquiti.Enabled) yield return RadioKind.Ubiquiti;
                if (XetaWave.Enabled) yield return RadioKind.XetaWave;
            }
        }
        IEnumerable<Tuple<object, string, PropertyInfo>> FieldBindings
        {
            get
            {
                foreach (var sc in SettingsClasses)
                {
                    // Read once per settings group, and every tuple for that group carries this
                    // same object as its target.
                    var o = sc.Key.GetValue(this, null);

                    foreach (var fd in sc.Value)
                    {
                        yield return new Tuple<object, string, PropertyInfo>(o, fd.Item1, fd.Item2);
                    }
                }
            }
        }
    }
}
