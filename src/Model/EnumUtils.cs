/*
 * Generic counterparts of the DirectionUtils steps for any enum, using the underlying value as an
 * index into Enum.GetValues.
 */
using System;
using System.Globalization;

namespace OpenPianoSchematico.Model
{
    public static class EnumUtils
    {
        public static T NextClockWise<T>(this T de) where T : struct, IConvertible
        {
            int int_value = de.ToInt32(CultureInfo.InvariantCulture);
            var items = (T[])Enum.GetValues(typeof(T));
            // The lookup only matches when values run 0 to n - 1 in order; value 0 wraps to the
            // last member.
            if (int_value == 0)
            {
                return items[items.Length - 1];
            }
            return items[int_value - 1];
        }

        public static T NextCounterClockWise<T>(this T de) where T : struct, IConvertible
        {
            int int_value = de.ToInt32(CultureInfo.InvariantCulture);
            var items = (T[])Enum.GetValues(typeof(T));
            return items[(int_value + 1) % (items.Length)];
        }
    }
}
