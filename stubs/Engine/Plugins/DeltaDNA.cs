// Stand-in for the deltaDNA analytics SDK: the scripts import its namespace and call nothing in it.
// A namespace exists in an assembly only through a type, hence the marker.
namespace DeltaDNA
{
    static class NamespaceMarker { }
}
