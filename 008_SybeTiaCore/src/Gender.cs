/*
 * Builds a two-entry gender list that pairs each name with a boolean value, Female as false and
 * Male as true.
 */
namespace SybeTia.Core
{
    public struct Gender
    {
        public string Name { get; set; }

        public bool Val { get; set; }

        public static Gender[] Init()
        {
            Gender[] Result = new Gender[2];

            // Struct array elements are assigned in place, so no constructor call is needed.
            Result[0].Name = "Female";
            Result[0].Val = false;
            Result[1].Name = "Male";
            Result[1].Val = true;

            return Result;
        }
    }
}
