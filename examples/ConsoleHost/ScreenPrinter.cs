/*
 * Turns a ViewModel into readable console lines by reflection. Print walks the public, readable,
 * non-indexed properties and prints each value through ToJson, listing the items of a collection
 * one by one, and then names the command properties. ToJson shares one settings object that skips
 * nulls and reference loops, writes enums as names, shortens byte arrays and swallows
 * serialization errors, so one awkward property does not stop the printout.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using MvvmCross.Commands;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// Prints a screen: the ViewModel's type, its public properties (lists as numbered items, each
    /// as short JSON) and the names of its commands.
    /// </summary>
    public static class ScreenPrinter
    {
        /// <summary>
        /// Marking every error as handled lets serialization carry on past a member that fails,
        /// instead of throwing out of ToJson.
        /// </summary>
        private static readonly JsonSerializerSettings _settings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = { new StringEnumConverter(), new ShortBytesConverter() },
            Error = (sender, args) => args.ErrorContext.Handled = true
        };

        public static void Print(object viewModel, string path)
        {
            Console.WriteLine($"=== {viewModel.GetType().Name}   [{path}]");
            // Indexers are excluded because GetValue would need index arguments for them.
            var properties = viewModel.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList();
            foreach (var property in properties.Where(p => !typeof(IMvxCommand).IsAssignableFrom(p.PropertyType)))
            {
                object value;
                try
                {
                    // A throwing getter surfaces as TargetInvocationException. The inner
                    // exception's type and message are printed in place of the value, and the loop
                    // moves on to the next property.
                    value = property.GetValue(viewModel);
                }
                catch (TargetInvocationException ex)
                {
                    Console.WriteLine($"  {property.Name} = <{ex.InnerException?.GetType().Name}: {ex.InnerException?.Message}>");
                    continue;
                }
                // Strings and byte arrays are IEnumerable but print as one value. A byte[] then
                // goes through ShortBytesConverter, so a 2048-byte array prints "<2048 bytes>". A
                // null value fails the is test and prints as null.
                if (value is IEnumerable list && !(value is string) && !(value is byte[]))
                {
                    // The list is materialized once, so the count and the numbered items come from
                    // the same enumeration.
                    var items = list.Cast<object>().ToList();
                    Console.WriteLine($"  {property.Name}: {items.Count} item(s)");
                    for (int i = 0; i < items.Count; i++)
                        Console.WriteLine($"    [{i}] {ToJson(items[i])}");
                }
                else
                {
                    Console.WriteLine($"  {property.Name} = {ToJson(value)}");
                }
            }
            var commands = properties.Where(p => typeof(IMvxCommand).IsAssignableFrom(p.PropertyType)).Select(p => p.Name);
            Console.WriteLine($"  Commands: {string.Join(", ", commands)}");
        }

        public static string ToJson(object value)
        {
            return JsonConvert.SerializeObject(value, Formatting.None, _settings);
        }

        /// <summary>
        /// Writes a byte array as its length only.
        /// </summary>
        private class ShortBytesConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType) => objectType == typeof(byte[]);

            /// <summary>
            /// With CanRead false the converter is only used when writing, so ReadJson is not
            /// reached during serialization.
            /// </summary>
            public override bool CanRead => false;

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue($"<{((byte[])value).Length} bytes>");
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
