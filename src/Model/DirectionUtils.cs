/*
 * Extension methods that step, reverse and classify DirectionEnum values by integer arithmetic on
 * the underlying value, using Count as the modulus.
 */
using System;

namespace OpenPianoSchematico.Model
{
    public static class DirectionUtils
    {
        /// <summary>
        /// Zero means not yet computed; Count fills it from the enum's names on first use.
        /// </summary>
        private static int enum_count = 0;

        /// <summary>
        /// Wraps the chosen stepping method in a DirOp delegate, so callers can apply either
        /// rotation through one variable.
        /// </summary>
        public static DirOp GetRotation(bool clockwise)
        {
            if (clockwise) { return new DirOp(DirectionUtils.NextClockWise); }
            return new DirOp(DirectionUtils.NextCounterClockWise);
        }

        public static int Count
        {
            get
            {
                if (enum_count == 0) { DirectionUtils.enum_count = Enum.GetNames(typeof(DirectionEnum)).Length; }
                return DirectionUtils.enum_count;
            }
        }

        /// <summary>
        /// Clockwise lowers the value, wrapping from A000 to A315, so A000 must be the lowest value
        /// and the values contiguous.
        /// </summary>
        public static DirectionEnum NextClockWise(this DirectionEnum de)
        {
            if (de == DirectionEnum.A000)
            {
                return DirectionEnum.A315;
            }
            return (DirectionEnum)((int)de - 1);
        }

        public static DirectionEnum NextCounterClockWise(this DirectionEnum de)
        {
            // Counter-clockwise raises the value and wraps by Count, which relies on members
            // numbered 0 to Count - 1.
            return (DirectionEnum)(((int)de + 1) % DirectionUtils.Count);
        }

        public static DirectionEnum Rotate180(this DirectionEnum de)
        {
            // Half a turn is four steps: with eight members numbered from A000 = 0, A225 (5) gives
            // (5 + 4) % 8 = 1, A045.
            return (DirectionEnum)(((int)de + 4) % DirectionUtils.Count);
        }

        public static bool IsRight(this DirectionEnum de)
        {
            // Right means A000 and the directions just above and below it, A045 and A315.
            if (de == DirectionEnum.A000 || de == DirectionEnum.A045 || de == DirectionEnum.A315) { return true; }
            return false;
        }

        public static bool IsLeft(this DirectionEnum de)
        {
            // Left means the three directions around A180.
            if (de == DirectionEnum.A135 || de == DirectionEnum.A180 || de == DirectionEnum.A225) { return true; }
            return false;
        }

        public static bool IsHorizontal(this DirectionEnum de)
        {
            // Only exact horizontals; diagonals count as neither horizontal nor vertical.
            if (de == DirectionEnum.A000 || de == DirectionEnum.A180) { return true; }
            return false;
        }

        public static bool IsVertical(this DirectionEnum de)
        {
            if (de == DirectionEnum.A090 || de == DirectionEnum.A270) { return true; }
            return false;
        }
    }
}
