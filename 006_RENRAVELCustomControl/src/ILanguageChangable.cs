namespace RENRAVEL.CustomControl
{
    /// <summary>
    /// 언어 변경 컨트롤: a form swaps the control's Text for the message that LanguageID names.
    /// </summary>
    public interface ILanguageChangable
    {
        string LanguageID { get; }
    }
}
