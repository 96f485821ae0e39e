namespace Gemini
{
    /// <summary>
    /// One sheet size of Data\SheetsSizes.xml, in millimetres.
    /// </summary>
    public class ClassSizes
    {
        public string Name;
        public double Width;
        public double Length;
    }
}
