/*
 * Declares a public class in the serialization namespace that has no members.
 */
namespace Framework.Utils.Serialization
{
    public class BinarySerializer
    {
    }
}
