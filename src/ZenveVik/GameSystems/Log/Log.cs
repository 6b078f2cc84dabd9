// The framework's logging namespace: the contexts import it, and nothing of it is used here.
namespace ZenveVik.GameSystems.Log
{
}
