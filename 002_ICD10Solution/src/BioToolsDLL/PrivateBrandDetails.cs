namespace BioToolsDLL
{
    /// <summary>The brand that the program shows.</summary>
    public static class PrivateBrandDetails
    {
        /// <summary>The application's name, the caption of its messages.</summary>
        public const string ApplicationName = "ICD10 Solution";
    }
}
