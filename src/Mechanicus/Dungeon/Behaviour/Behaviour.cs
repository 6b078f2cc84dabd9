// The dungeon's behaviours namespace: a context imports it, and nothing of it is used here.
namespace Mechanicus.Dungeon.Behaviour
{
}
