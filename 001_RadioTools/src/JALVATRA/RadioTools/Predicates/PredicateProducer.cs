/*
 * Turns a JSON condition tree into an IPredicate by recursion: "and", "or" and "not" nodes become
 * closures over the predicates built from their children, and any other object becomes a leaf that
 * compares one device metric value. The tree is read once, when the predicate is built. Each
 * Evaluate call then runs the captured closures against the context's device. Every predicate
 * wraps its bool in an EvaluationResult, which IsTrue unwraps.
 */
using System;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2;
using Newtonsoft.Json.Linq;

namespace JALVATRA.RadioTools.Predicates.Services
{
    /// <summary>
    /// Builds predicates from the JSON conditions of the device collections and views:
    /// {"dataId": "id", "value": "text"} holds when the device's value of the metric with that data
    /// id (as text) equals the given text, ignoring case; {"and": [...]}, {"or": [...]} and
    /// {"not": {...}} combine conditions.
    /// </summary>
    public class PredicateProducer
    {
        public IPredicate GetPredicate(JObject rule)
        {
            if (rule == null)
            {
                return null;
            }
            // Keys are checked in this order, so an object holding both "and" and "or" is treated
            // as "and".
            if (rule["and"] is JArray all)
            {
                // Array items that are not objects are skipped; an empty list makes "and" true and
                // "or" false.
                var parts = all.OfType<JObject>().Select(GetPredicate).ToList();
                return new Predicate(c => parts.All(p => IsTrue(p, c)));
            }
            if (rule["or"] is JArray any)
            {
                var parts = any.OfType<JObject>().Select(GetPredicate).ToList();
                return new Predicate(c => parts.Any(p => IsTrue(p, c)));
            }
            if (rule["not"] is JObject negated)
            {
                var part = GetPredicate(negated);
                return new Predicate(c => !IsTrue(part, c));
            }
            // Absent keys give null, and two nulls compare equal, so a leaf without "value" holds
            // when the device or metric is missing.
            var dataId = (string)rule["dataId"];
            var value = (string)rule["value"];
            return new Predicate(c => string.Equals(ValueOf(c.Device, dataId), value, StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsTrue(IPredicate predicate, RuntimeContext context)
        {
            // Any result that is not a bool counts as false.
            return predicate.Evaluate(context).Value as bool? == true;
        }

        private static string ValueOf(GenericDevice device, string dataId)
        {
            var metric = device?.AllMetrics.FirstOrDefault(m => GenericDevice.GetMetricMetadata(m)?.DataId == dataId);
            return metric == null ? null : device.GetValue(metric);
        }

        private sealed class Predicate : IPredicate
        {
            private readonly Func<RuntimeContext, bool> test;

            public Predicate(Func<RuntimeContext, bool> test)
            {
                this.test = test;
            }

            public EvaluationResult Evaluate(RuntimeContext context)
            {
                return new EvaluationResult(test(context));
            }
        }
    }
}
