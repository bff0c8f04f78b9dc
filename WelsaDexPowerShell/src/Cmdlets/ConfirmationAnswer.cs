namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Choice indexes of the Yes/No confirmation prompts.
    /// </summary>
    public enum ConfirmationAnswer
    {
        Yes = 0,
        No = 1
    }
}
