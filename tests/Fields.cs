/*
 * Gives every primitive field a different value by walking the public fields with reflection and
 * handing out one rising counter. It descends into nested structs and leaves reference fields such
 * as strings and arrays null.
 */
using System;
using System.Reflection;

namespace Otd.Manufacture.Types.Tests
{
    /// <summary>
    /// Builds test values whose fields all differ, so a field mapped to the wrong place shows.
    /// </summary>
    internal static class Fields
    {
        public static T Distinct<T>(Int32 seed) where T : new()
        {
            // Kept boxed as Object so each SetValue in Fill changes this one struct copy.
            Object result = new T();
            Fill(result, ref seed);
            return (T)result;
        }

        private static void Fill(Object target, ref Int32 seed)
        {
            foreach (FieldInfo field in target.GetType().GetFields())
            {
                Type type = field.FieldType;
                if (type == typeof(Boolean))
                {
                    field.SetValue(target, seed++ % 2 == 1);
                }
                else if (type.IsPrimitive)
                {
                    // ChangeType turns the counter into the field's type, so seed 3 becomes a
                    // Single 3 or a Byte 3; a Byte field past 255 would throw OverflowException.
                    field.SetValue(target, Convert.ChangeType(seed++, type));
                }
                else if (type.IsValueType)
                {
                    Object inner = Activator.CreateInstance(type);
                    Fill(inner, ref seed);
                    field.SetValue(target, inner);
                }
            }
        }
    }
}
