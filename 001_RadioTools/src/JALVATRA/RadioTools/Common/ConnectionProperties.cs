/*
 * Splits serialization into a public ITextSerializable surface and protected hooks. Serialize and
 * Deserialize simply forward to the abstract methods each subclass implements.
 */
namespace JALVATRA.RadioTools.Common
{
    public abstract class ConnectionProperties : ITextSerializable
    {
        protected abstract string InternalSerialize();
        protected abstract void InternalDeserialize(string data);

        protected ConnectionProperties() { }

        public string Serialize()
        {
            return InternalSerialize();
        }

        public void Deserialize(string data)
        {
            InternalDeserialize(data);
        }
    }
}
