/*
 * Formats a Modbus register reading for display. A missing value gives an empty string. Coils and
 * discrete inputs test only the lowest bit to choose between two table strings. Holding and input
 * registers show the number in decimal, and any other register kind gets a third table string.
 */
using JALVATRA.RadioTools;
using System;
using System.Collections;

public static class RegisterFormatter
{
    public static int RegisterCount = 2000;
    public static IntPtr NullHandle = IntPtr.Zero;
    public static object SelectedLogSource = null;
    public static Hashtable LogTextBySource = new Hashtable();

    public static string FormatRegisterValue(ModbusPollerResponder.eRegisters registerType, ushort? value, byte unitId)
    {
        if (!value.HasValue)
        {
            return string.Empty;
        }
        switch (registerType)
        {
            case ModbusPollerResponder.eRegisters.ReadCoils:
            case ModbusPollerResponder.eRegisters.ReadDI:
                // Only bit 0 counts, so 3 selects the first string and 2 the second.
                if ((value & 1) == 1)
                {
                    return StringTable.bpv(-2109352581);
                }
                return StringTable.bpv(-2109352608);
            case ModbusPollerResponder.eRegisters.ReadHolding:
            case ModbusPollerResponder.eRegisters.ReadInput:
                return value.ToString();
            default:
                return StringTable.bpv(-2109352596);
        }
    }
}
