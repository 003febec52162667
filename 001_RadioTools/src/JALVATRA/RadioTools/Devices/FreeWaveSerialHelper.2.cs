/*
 * Flattens a tree of memory responses into one sequence, depth first, with each parent before its
 * children.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Controls;
using JALVATRA.RadioTools.Core;
using System.Collections.Generic;


namespace JALVATRA.RadioTools.Devices
{
    public static partial class FreeWaveSerialHelper
    {
        private static IEnumerable<MemoryResponse> Flatten(IEnumerable<MemoryResponse> responses)
        {
            foreach (MemoryResponse response in responses)
            {
                yield return response;
                // Recurses into each child's children before moving on to the next sibling. For A
                // with children B (which has child C) and D, the order is A, B, C, D.
                foreach (MemoryResponse child in Flatten(response.GetChildren()))
                {
                    yield return child;
                }
            }
        }
    }
}
