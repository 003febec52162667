/*
 * Modbus function codes: each nonzero value equals its protocol function code, and None (0) means
 * none.
 */
namespace ModbusPollerResponder
{
    public enum eRegisters
    {
        None = 0,
        ReadCoils = 1,
        ReadDI = 2,
        ReadHolding = 3,
        ReadInput = 4,
        WriteSingleCoil = 5,
        WriteHolding = 6,
        WriteMultiCoils = 15,
        WriteMultiHolding = 16,
    }
}
