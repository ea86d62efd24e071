// Stand-in for the OLE DB schema rowset identifiers (Mono's are all empty Guids): only the Columns
// rowset is asked for. Its value is the stand-in's own, compared only within this process.
namespace System.Data.OleDb
{
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Columns = Guid.NewGuid();
    }
}
