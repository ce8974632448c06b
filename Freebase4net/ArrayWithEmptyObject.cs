/*
 * Writes a key whose value is an array holding one empty object.
 */
using Freebase4net.Interfaces;

namespace Freebase4net
{
    public class ArrayWithEmptyObject : ISpecialTuple
    {
        public string CreateJson(string key)
        {
            return $"\"{key}\":[{{}}]";
        }
    }
}
