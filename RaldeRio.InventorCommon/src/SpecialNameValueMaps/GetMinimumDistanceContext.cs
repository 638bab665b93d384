/*
 * Holds two closest points, two closest entities, and an intersection flag and point as typed
 * properties, and converts them to and from an Inventor NameValueMap under six fixed keys.
 * ToNameValueMap writes all six into the caller's map, nulls included. LoadNameValueMap reads each
 * key in its own try block, so one failing entry does not stop the rest.
 */
using Inventor;

namespace RaldeRio.InventorCommon.SpecialNameValueMaps
{
    public class GetMinimumDistanceContext : SpecialNameValueMap
    {
        public GetMinimumDistanceContext(Inventor.Application inventor) : base(inventor)
        {
        }

        public Point ClosestPointOne { get; set; }
        public Point ClosestPointTwo { get; set; }
        public object ClosestEntityOne { get; set; }
        public object ClosestEntityTwo { get; set; }
        public bool IntersectionFound { get; set; }
        public Point IntersectionPoint { get; set; }

        public override void ToNameValueMap(ref NameValueMap map)
        {
            map.Value["IntersectionFound"] = IntersectionFound;
            map.Value["IntersectionPoint"] = IntersectionPoint;
            map.Value["ClosestPointOne"] = ClosestPointOne;
            map.Value["ClosestPointTwo"] = ClosestPointTwo;
            map.Value["ClosestEntityOne"] = ClosestEntityOne;
            map.Value["ClosestEntityTwo"] = ClosestEntityTwo;
        }

        public override void LoadNameValueMap(NameValueMap map)
        {
            try
            {
                // A direct cast, unlike the as-casts below. A non-bool value, or a lookup that
                // throws, is swallowed and leaves IntersectionFound at its previous value.
                IntersectionFound = (bool) map.Value["IntersectionFound"];
            }
            catch
            {
            }

            try
            {
                // as gives null instead of throwing when the stored value is not a Point, so a
                // wrong type clears the property. Only a lookup that throws leaves it unchanged.
                IntersectionPoint = map.Value["IntersectionPoint"] as Point;
            }
            catch
            {
            }

            try
            {
                ClosestPointOne = map.Value["ClosestPointOne"] as Point;
            }
            catch
            {
            }

            try
            {
                ClosestPointTwo = map.Value["ClosestPointTwo"] as Point;
            }
            catch
            {
            }

            try
            {
                ClosestEntityOne = map.Value["ClosestEntityOne"];
            }
            catch
            {
            }

            try
            {
                ClosestEntityTwo = map.Value["ClosestEntityTwo"];
            }
            catch
            {
            }
        }
    }
}
