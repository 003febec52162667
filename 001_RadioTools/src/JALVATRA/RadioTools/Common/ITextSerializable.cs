/*
 * Converts an object to a string with Serialize and back with Deserialize.
 */
namespace JALVATRA.RadioTools.Common
{
    public interface ITextSerializable
    {
        string Serialize();
        void Deserialize(string data);
    }
}
