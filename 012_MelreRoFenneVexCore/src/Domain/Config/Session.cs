namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// The signed-in staff member (Config\Session.json). The host's sign-in is a stand-in that
    /// fills this from the settings file. Job 2 is the shop owner, who holds every right; other
    /// staff hold the rights listed in rule_id ("3,7,16").
    /// </summary>
    public class Session
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public int Job { get; set; }
        public string rule_id { get; set; }
    }
}
