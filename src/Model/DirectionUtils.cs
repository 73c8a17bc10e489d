using System;

namespace OpenPianoSchematico.Model
{
    public static class DirectionUtils
    {
        private static int enum_count = 0;

        /// <summary>
        /// Returns the direction step for the chosen sense as a DirOp delegate.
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
                // Cached after the first call; an enum with no names would be counted again on
                // every call.
                if (enum_count == 0) { DirectionUtils.enum_count = Enum.GetNames(typeof(DirectionEnum)).Length; }
                return DirectionUtils.enum_count;
            }
        }

        /// <summary>
        /// Assumes the values run 0..7 in 45 degree steps with A315 last, so going clockwise from 0
        /// wraps to A315.
        /// </summary>
        public static DirectionEnum NextClockWise(this DirectionEnum de)
        {
            int int_reStaurant = (int)de;
            if (int_reStaurant == 0)
            {
                return DirectionEnum.A315;
            }
            return (DirectionEnum)(int_reStaurant - 1);
        }

        public static DirectionEnum NextCounterClockWise(this DirectionEnum de)
        {
            DirectionEnum iDirection = de;
            int enumLength = DirectionUtils.Count;
            // Counter-clockwise is +1 modulo the count, for example A315 (7) gives (7+1)%8 = 0.
            return (DirectionEnum)(((int)iDirection + 1) % enumLength);
        }

        public static DirectionEnum Rotate180(this DirectionEnum de)
        {
            DirectionEnum iDirection = de;
            int enumLength = DirectionUtils.Count;
            // Adding 4 steps of 45 degrees gives 180, for example value 6 becomes (6+4)%8 = 2.
            return (DirectionEnum)(((int)iDirection + 4) % enumLength);
        }

        public static bool IsRight(this DirectionEnum de)
        {
            int int_reStaurant = (int)de;
            // Right means the values 0, 1 and A315; the values just above and below A000 count as
            // well as A000 itself.
            if (int_reStaurant == 0 || int_reStaurant == 1 || de == DirectionEnum.A315) { return true; }
            return false;
        }

        public static bool IsLeft(this DirectionEnum de)
        {
            int int_reStaurant = (int)de;
            // Left means the values 3, 4 and 5, the three around A180.
            if (int_reStaurant == 3 || int_reStaurant == 4 || int_reStaurant == 5) { return true; }
            return false;
        }

        public static bool IsHorizontal(this DirectionEnum de)
        {
            int int_reStaurant = (int)de;
            if (int_reStaurant == 0 || de == DirectionEnum.A180) { return true; }
            return false;
        }

        public static bool IsVertical(this DirectionEnum de)
        {
            if (de == DirectionEnum.A090 || de == DirectionEnum.A270) { return true; }
            return false;
        }
    }
}
