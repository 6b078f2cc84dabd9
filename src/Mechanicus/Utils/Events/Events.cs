// The game's events namespace: the saves import it, and nothing of it is used here.
namespace Mechanicus.Utils.Events
{
}
