namespace SpineDBCommon
{
    /// <summary>
    /// Type of the HR database, with the codes of WebConnection.SpineGlobal.GDatabaseType.
    /// MsAccess97, which the type list does not offer, takes the next free code.
    /// </summary>
    public enum DatabaseType
    {
        Access = 1,
        SqlServer = 2,
        Oracle = 3,
        MsAccess97 = 5
    }
}
