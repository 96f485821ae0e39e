namespace Gemini
{
    /// <summary>
    /// The software licence of the device selector and the cutting manager. Both create one; no
    /// member of it is called.
    /// </summary>
    public class ClassSwLicense
    {
    }

    /// <summary>
    /// The languages of Data\Languages.xml, in the order of its children and of the Language menu.
    /// </summary>
    public enum eLanguages
    {
        eEnglish,
        eItalian,
        eKorean
    }
}
