// Stand-in for Unity's Boo runtime: the door scripts import it and call nothing in it.
namespace Boo.Lang
{
}
