namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The notifications a CashService hands to the window it serves. The cash register's forms
    /// show their own messages, so nothing is sent through it yet.
    /// </summary>
    public class WinformNotifyService
    {
    }
}
