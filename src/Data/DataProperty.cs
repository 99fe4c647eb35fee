namespace B1CustomPropertyMULTI.Data
{
    /// <summary>
    /// Display settings for one listed parameter: which parameter, the label shown, font, size, RGB
    /// text colour and a bold flag.
    /// </summary>
    public class DataProperty
    {
        public DataProperty()
        {
            // Default font size when the settings leave Size unset.
            Size = 10;
        }

        public string Name { get; set; }
        public string NameMapping { get; set; }
        public string Font { get; set; }
        public double Size { get; set; }
        public byte B { get; set; }
        public byte G { get; set; }
        public byte R { get; set; }
        public string Bold { get; set; }
    }
}
