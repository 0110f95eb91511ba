namespace CommonControlLibrary
{
    /// <summary>
    /// Names and addresses shared by the starter and the program. The host names resolve through
    /// the hosts file to the update and middle servers.
    /// </summary>
    public static class Defs
    {
        public static readonly string Brand_Name = "Quatebex";
        public static readonly string Main_Name = "renrirel";
        public static readonly string Starter_Name = "finder_starter";
        public static readonly string Pusher_Name = "renrirel_pusher";

        public static readonly string Update_Url_Addr = "update.vendor-updates.example";
        public static readonly string Update_Url_Work_Path = "quatebex";
        public static readonly string FTP_ID = "finder";
        public static readonly string FTP_PW = "finder";

        public static readonly string Server_Ip = "mv.service.example";
        public static readonly int Server_Port = 7010;
    }
}
