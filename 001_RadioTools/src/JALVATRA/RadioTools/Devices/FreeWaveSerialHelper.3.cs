/*
 * Flattens a menu tree in depth-first pre-order, yielding each node before its descendants.
 */
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Devices
{
    public static partial class FreeWaveSerialHelper
    {
        /// <summary>
        /// Recursion nests one iterator per tree level.
        /// </summary>
        private static IEnumerable<MenuNode> Flatten(IEnumerable<MenuNode> nodes)
        {
            foreach (var node in nodes)
            {
                yield return node;

                foreach (var child in Flatten(node.GetChildren()))
                {
                    yield return child;
                }
            }
        }
    }
}
