namespace BioToolsDLL
{
    public static class Utilities
    {
        /// <summary>1 for a checked box's "True", 0 otherwise.</summary>
        public static int checkedValueInt(string value)
        {
            return value == "True" ? 1 : 0;
        }
    }
}
