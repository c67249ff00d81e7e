// Stand-in for the GoogleFu spreadsheet importer: the interfaces its generated tables implement.
namespace GoogleFu
{
    public interface IGoogleFuDB { }

    public interface IGoogleFuRow { }
}
