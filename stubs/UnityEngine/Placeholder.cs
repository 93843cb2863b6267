// Stand-in for the Unity engine (UnityEngine): not the engine, only what the game's code calls.
namespace UnityEngine
{
}
